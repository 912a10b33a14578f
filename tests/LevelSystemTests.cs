/*
 * Drives the level system through its menu items and inspectors, as the example program does. Each
 * test builds a small hierarchy with Add, presses a button through Inspect and checks the objects
 * or fields that result. Save tests write real files under LevelSystemInstaller.DataPath, and each
 * load test saves first. Selection, GUILayout.clicked and the play mode flag are static and shared
 * between tests, so a test that changes the flag sets it back.
 */
using UnityEditor;
using UnityEngine;
using VellaNo.Service.LevelSystem;
using Xunit;

public class LevelSystemTests
{
	/// <summary>
	/// Sets clicked before drawing, so that GUILayout.Button returns true only for the named button
	/// during this draw.
	/// </summary>
	private static void Inspect(ObjectEditor editor, UnityEngine.Object target, string button)
	{
		editor.target = target;
		editor.OnEnable();
		GUILayout.clicked = button;
		editor.OnInspectorGUI();
		editor.OnDisable();
	}

	/// <summary>
	/// A null parent leaves the object at the root. With T as Transform, the object gets no
	/// component beyond its Transform.
	/// </summary>
	private static T Add<T>(Component parent, string name, float x = 0, float y = 0) where T : Component
	{
		GameObject gameObject = new GameObject(name, typeof(T));
		gameObject.transform.SetParent(parent?.transform);
		gameObject.transform.localPosition = new Vector3(x, y, 0);
		return gameObject.GetComponent<T>();
	}

	[Fact]
	public void MenuItemsCreateUnderTheSelection()
	{
		// Create is first called with nothing selected, which must not throw.
		Selection.activeGameObject = null;
		LevelEditor.Create();
		Selection.activeGameObject = new GameObject("Root");
		LevelEditor.Create();
		PrefabEditor.Create();
		LightModifierEditor.Create();
		Transform root = Selection.activeGameObject.transform;
		Assert.Equal(3, root.childCount);
		Assert.NotNull(root.GetChild(0).GetComponent<LevelObject>());
		Assert.NotNull(root.GetChild(1).GetComponent<PrefabObject>());
		Assert.Equal("_LightModifier", root.GetChild(2).name);
		Assert.Equal(Quaternion.identity, root.GetChild(2).localRotation);
	}

	[Fact]
	public void LevelRefreshCountsDistinctChunkPositions()
	{
		LevelObject level = Add<LevelObject>(null, "Level");
		Add<ChunkObject>(level, "A", 0, 0);
		Add<ChunkObject>(level, "B", 10, 0);
		Add<ChunkObject>(level, "C", 0, 10);
		Add<ChunkObject>(level, "D", 20, 0);
		// This object has no ChunkObject, so Refresh skips it. Columns come from x values {0, 10,
		// 0, 20}, giving 3 distinct values. Rows come from y values {0, 0, 10, 0}, giving 2.
		// Counting the skipped object's y of 20 would give 3 rows.
		Add<Transform>(level, "Other", 20, 20);
		Inspect(new LevelEditor(), level, "Refresh");
		Assert.Equal((3, 2), (level.ChunkColumns, level.ChunkRows));
		Assert.Equal(HideFlags.NotEditable, level.transform.hideFlags);
	}

	[Fact]
	public void ChunkSaveThenLoadGivesBackItsChildren()
	{
		ChunkObject chunk = Add<ChunkObject>(null, "Chunk");
		// Open reads from DataPath + "Tests/Chunk.bytes". With the current directory's Assets
		// folder as dataPath, that is Assets/../VellaNo.Output/LevelSystem/Tests/Chunk.bytes.
		chunk.Path = "Tests/Chunk";
		PrefabObject prefab = Add<PrefabObject>(chunk, "Tree", 1, 2);
		prefab.Path = "Props/Tree";
		// A rotation other than identity, so the comparison below shows that the rotation itself
		// is saved and restored.
		prefab.transform.localRotation = new Quaternion(0, 1, 0, 0);
		Add<LightModifierObject>(chunk, "Light");
		Add<Transform>(chunk, "Other");
		Inspect(new ChunkEditor(), chunk, "Save");
		Inspect(new ChunkEditor(), chunk, "Load");
		// The chunk began with three children. Two remain after the round trip: the plain "Other"
		// transform is not saved, and none of the original children stays beside the loaded ones.
		Assert.Equal(2, chunk.transform.childCount);
		PrefabObject loaded = chunk.transform.GetChild(0).GetComponent<PrefabObject>();
		Assert.Equal(("Tree", "Props/Tree"), (loaded.name, loaded.Path));
		Assert.Equal((prefab.transform.localPosition, prefab.transform.localRotation), (loaded.transform.localPosition, loaded.transform.localRotation));
		// Resources.Load names the blank asset "Tree", the last part of "Props/Tree", and
		// Instantiate appends "(Clone)".
		Assert.Equal("Tree(Clone)", loaded.transform.GetChild(0).name);
		Assert.Equal("Light", chunk.transform.GetChild(1).GetComponent<LightModifierObject>().name);
	}

	[Fact]
	public void LevelSaveThenLoadRecreatesItsChunks()
	{
		LevelObject level = Add<LevelObject>(null, "Level");
		level.Path = "Tests/Level";
		level.ChunkWidth = 8;
		ChunkObject chunk = Add<ChunkObject>(level, "Chunk", 8, 0);
		chunk.Path = "Tests/LevelChunk";
		Add<LightModifierObject>(chunk, "Light");
		// The chunk file is written first, because the level's Load opens each chunk's own file
		// through the Path stored in the level file.
		Inspect(new ChunkEditor(), chunk, "Save");
		Inspect(new LevelEditor(), level, "Save");
		LevelObject loaded = Add<LevelObject>(null, "Loaded");
		loaded.Path = level.Path;
		Inspect(new LevelEditor(), loaded, "Load");
		// The loaded counts are 1 and 1 although Refresh was never clicked on the level, so the
		// level's Save produced those counts from its single chunk.
		Assert.Equal((8f, 1, 1), (loaded.ChunkWidth, loaded.ChunkColumns, loaded.ChunkRows));
		ChunkObject loadedChunk = loaded.transform.GetChild(0).GetComponent<ChunkObject>();
		Assert.Equal(("Chunk", "Tests/LevelChunk", new Vector3(8, 0, 0)), (loadedChunk.name, loadedChunk.Path, loadedChunk.transform.localPosition));
		Assert.Equal("Light", loadedChunk.transform.GetChild(0).name);
	}

	[Fact]
	public void PrefabLoadInstantiatesItsPath()
	{
		PrefabObject prefab = Add<PrefabObject>(null, "Prefab");
		prefab.Path = "Props/Rock";
		Inspect(new PrefabEditor(), prefab, "Load");
		Assert.Equal(1, prefab.transform.childCount);
		Assert.Equal("Rock(Clone)", prefab.transform.GetChild(0).name);
	}

	[Fact]
	public void InspectorRunsTheServiceOnlyOutsidePlayMode()
	{
		LightModifierEditor editor = new LightModifierEditor { target = Add<LightModifierObject>(null, "Light") };
		editor.OnEnable();
		Assert.NotNull(LevelSystemInstaller.DataPath);
		// Calling update directly only works because OnEnable registered a callback; a null
		// delegate would throw here.
		EditorApplication.update();
		editor.OnInspectorGUI();
		Assert.Equal(HideFlags.NotEditable, ((Component)editor.target).transform.hideFlags);
		EditorApplication.isPlayingOrWillChangePlaymode = true;
		// Entering play mode uninstalls the service and clears update. A later OnEnable then
		// leaves DataPath null while the flag is still true.
		EditorApplication.playmodeStateChanged();
		Assert.Null(LevelSystemInstaller.DataPath);
		Assert.Null(EditorApplication.update);
		editor.OnEnable();
		Assert.Null(LevelSystemInstaller.DataPath);
		// The flag is static, so leaving it true would stop OnEnable from installing the service
		// in later tests.
		EditorApplication.isPlayingOrWillChangePlaymode = false;
	}

	[Fact]
	public void SaveWithoutObjectReturns1000()
	{
		// A null object gives the result 1000 from both builders instead of throwing.
		Assert.Equal(1000, LevelBuilder.Save(null));
		Assert.Equal(1000, ChunkBuilder.Save(null));
	}
}
