// Plays the Unity editor's part: builds a level with the menu items and inspectors, saves it,
// loads it into a fresh level and prints what was loaded.
using System;
using UnityEditor;
using UnityEngine;
using VellaNo.Service.LevelSystem;

GameObject root = new GameObject("Scene");
Selection.activeGameObject = root;
LevelEditor.Create();
LevelObject level = root.transform.GetChild(0).GetComponent<LevelObject>();
level.Path = "Demo/Level";
level.ChunkWidth = 10;
level.ChunkHeight = 10;
for (int index = 0; index < 3; ++index)
{
	ChunkObject chunk = new GameObject("_Chunk" + index, typeof(ChunkObject)).GetComponent<ChunkObject>();
	chunk.transform.SetParent(level.transform);
	chunk.transform.localPosition = new Vector3(10 * (index % 2), 10 * (index / 2), 0);
	chunk.Path = "Demo/Chunk" + index;
	Selection.activeGameObject = chunk.gameObject;
	PrefabEditor.Create();
	LightModifierEditor.Create();
	PrefabObject prefab = chunk.transform.GetChild(0).GetComponent<PrefabObject>();
	prefab.Path = "Props/Tree";
	prefab.transform.localPosition = new Vector3(1, 2, index);
	Inspect(new PrefabEditor(), prefab, "Load");
	Inspect(new ChunkEditor(), chunk, "Save");
}
Inspect(new LevelEditor(), level, "Refresh");
Inspect(new LevelEditor(), level, "Save");

LevelObject loaded = new GameObject("_LoadedLevel", typeof(LevelObject)).GetComponent<LevelObject>();
loaded.Path = level.Path;
Inspect(new LevelEditor(), loaded, "Load");
Console.WriteLine($"Loaded {loaded.ChunkColumns}x{loaded.ChunkRows} chunks of {loaded.ChunkWidth}x{loaded.ChunkHeight}:");
Print(loaded.transform, "");

// Runs an inspector as Unity does when the button is clicked.
static void Inspect(ObjectEditor editor, UnityEngine.Object target, string button)
{
	editor.target = target;
	editor.OnEnable();
	GUILayout.clicked = button;
	editor.OnInspectorGUI();
	editor.OnDisable();
}

static void Print(Transform transform, string indent)
{
	Console.WriteLine($"{indent}{transform.name} {transform.localPosition}");
	for (int index = 0; index < transform.childCount; ++index)
	{
		Print(transform.GetChild(index), indent + "  ");
	}
}
