// The engine's host part that a Unity scene would do: the level's objects, their scripts and fields.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Level
{
	public const string name = "level";

	/// <summary>Builds the level; every object starts on, as GameManager.Start expects of the stars.</summary>
	public static void Build()
	{
		Make("master", null, typeof(master));
		Make("menuscene", null, typeof(MainMenu), typeof(AdOnOff));
		var beach = Make("beachscene", null, typeof(GameManager), typeof(AudioSource));
		Make("ball", beach, typeof(BallController), typeof(SpriteRenderer), typeof(Rigidbody2D), typeof(Collider2D), typeof(AudioSource));
		Make("shineball", beach, typeof(shinetype), typeof(SpriteRenderer), typeof(Rigidbody2D));
		for (int i = 1; i <= 9; i++) Make("star" + i, beach, typeof(GameManager).Assembly.GetType("star" + i), typeof(SpriteRenderer), typeof(Collider2D));
		foreach (var body in new[] { "PlayerOneBlock", "PlayerTwoBlock", "PlayerThreeBlock", "ballspawn", "blockspawn1", "blockspawn2", "blockspawn3" })
			Make(body, beach, typeof(Rigidbody2D));
		Make("white", beach, typeof(whitefade));
		Make("thumbsobject", beach, typeof(thumbs));
		Make("medalbox", beach, typeof(medalboxscript));
		Make("pausebutton", beach, typeof(pausebutton));
		Make("pausemenu", beach, typeof(pause));
		Make("endcontrol", beach, typeof(endcontrol));
		Make("endfade", beach, typeof(EndScreen));
		Make("endfull", beach, typeof(endfull));
		Make("endhide", beach, typeof(endhide));
		Make("score1", beach, typeof(GUIText), typeof(uitext));
		Make("score2", beach, typeof(GUIText), typeof(uitext));
		Make("time1", beach, typeof(GUITexture), typeof(uitexture));
		Make("overfade", beach, typeof(overf));
		Make("timefade", beach, typeof(timefadescript));

		// A GameObject field points at the object of its name; art, sound and styles get blank
		// placeholders named after the field.
		foreach (var b in Engine.behaviours)
			foreach (var f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (f.FieldType == typeof(GameObject)) f.SetValue(b, Engine.Find(f.Name == "mainball" ? "ball" : f.Name));
				else if (f.FieldType.IsClass && f.FieldType.Namespace == "UnityEngine") f.SetValue(b, Activator.CreateInstance(f.FieldType, f.Name));
			}
	}

	static GameObject Make(string name, GameObject parent, params Type[] components)
	{
		var o = new GameObject(name);
		if (parent != null) o.transform.parent = parent.transform;
		foreach (var c in components) o.AddComponent(c);
		return o;
	}
}
