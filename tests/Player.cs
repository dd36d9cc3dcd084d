using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds the level with the example's builder on a fresh PlayerPrefs file and drives it as a player would.</summary>
public abstract class Player : IDisposable
{
	/// <summary>The scripts' static fields as a new run starts them.</summary>
	static readonly (FieldInfo, object)[] statics = typeof(GameManager).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToArray();
	protected readonly List<string> reports = new List<string>();
	readonly string prefs = Path.GetTempFileName();

	protected Player()
	{
		foreach (var (field, value) in statics) field.SetValue(null, value);
		Time.timeScale = 1;
		Engine.quit = false;
		PlayerPrefs.path = prefs;
		Engine.Report = reports.Add;
		Engine.Load(Level.name, Level.Build);
		Engine.Step();
	}

	public void Dispose() => File.Delete(prefs);

	protected static void Frames(int n)
	{
		for (int i = 0; i < n; i++) Engine.Step();
	}

	protected static GameObject Obj(string name) => Engine.Find(name);
	protected static bool Live(string name) => Obj(name).activeInHierarchy;
	protected static bool Shows(string name) => Engine.drawn.Any(d => d.name == name);
	protected static Drawn Label(float y) => Engine.drawn.Single(d => d.kind == "label" && d.rect.y == y);
	protected static GameObject Star => Enumerable.Range(1, 9).Select(i => Obj("star" + i)).Single(o => o.activeInHierarchy);
	protected string Banner => reports.Last(r => r.StartsWith("banner"));

	/// <summary>A click at X,Y, then a frame to draw what it changed.</summary>
	protected static void ClickAt(float x, float y)
	{
		Engine.click = new Vector2(x, y);
		Frames(2);
	}

	protected static void Click(string style)
	{
		var r = Engine.drawn.Last(d => d.kind == "button" && d.name == style).rect;
		ClickAt(r.x + r.width / 2, r.y + r.height / 2);
	}

	/// <summary>A key held for the given frames, then let go; its release is seen on the next frame.</summary>
	protected static void Hold(string key, int frames)
	{
		Engine.Press(key);
		Frames(frames);
		Engine.Release(key);
	}

	protected static void Key(string key, int times = 1)
	{
		for (int i = 0; i < times; i++)
		{
			Hold(key, 1);
			Engine.Step();
		}
	}

	/// <summary>The ball enters the live star; the ball's sound comes 0.05 s later.</summary>
	protected static void Hit()
	{
		Engine.Trigger(Obj("ball"), Star);
		Frames(4);
	}

	protected static void StartRound()
	{
		Click("playstyle");
		Frames(1);
	}

	/// <summary>A round ended with the given score, once the end screen has faded in.</summary>
	protected static void EndRound(int score)
	{
		GameManager.score = score;
		Key("e");
		Frames(15);
	}
}
