// Starts the game on the UnityEngine stand-in and steps it from commands typed on standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Forces the invariant culture so float.Parse reads a dot and Show prints one on any machine,
// loads the level, and steps once so every script's Start and first OnGUI have run before the
// first command. Each input line is split on spaces and its first word picks a command, which sets
// input state on Engine and steps one or more frames. A bad number or a missing argument prints
// the usage line instead. The loop ends at end of input or once Engine.quit is set.
CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
const string usage = "commands: click X Y | touch X Y [N] | key K | hold K [N] | wait [N] | hit NAME | pause | show";
Engine.Load(Level.name, Level.Build);
Engine.Step();
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
{
	var a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (a.Length == 0) continue;
	try
	{
		switch (a[0])
		{
			case "click":
				// The click lasts for this one step only, since Engine clears it at the end of the
				// frame.
				Engine.click = new Vector2(float.Parse(a[1]), float.Parse(a[2]));
				Engine.Step();
				break;
			case "touch":
				Engine.touch = new Vector2(float.Parse(a[1]), float.Parse(a[2]));
				Steps(Frames(a, 3));
				Engine.touch = null;
				break;
			case "key":
			case "hold":
				Engine.Press(a[1]);
				// After the press comes a release and one more step so GetKeyUp is seen, so "hold
				// d 5" runs six frames in all.
				Steps(a[0] == "key" ? 1 : Frames(a, 2));
				Engine.Release(a[1]);
				Engine.Step();
				break;
			case "wait":
				Steps(Frames(a, 1));
				break;
			case "hit":
				var star = Engine.Find(a[1]);
				// An unknown or inactive name does nothing, not even a step.
				if (star == null || !star.activeInHierarchy) break;
				Engine.Trigger(Engine.Find("ball"), star);
				Engine.Step();
				break;
			case "pause":
				Engine.ApplicationPause();
				break;
			case "show":
				Show();
				break;
			default:
				Console.WriteLine(usage);
				break;
		}
	}
	catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
	{
		Console.WriteLine(usage);
	}
}

// A missing count means one frame, and "wait 0" steps none.
static int Frames(string[] a, int i) => a.Length > i ? int.Parse(a[i]) : 1;

static void Steps(int n)
{
	for (int i = 0; i < n && !Engine.quit; i++) Engine.Step();
}

static void Show()
{
	foreach (var d in Engine.drawn)
		Console.WriteLine($"{d.kind} {d.name}{(d.text is null or "" ? "" : $" \"{d.text}\"")} ({d.rect.x:0.#},{d.rect.y:0.#},{d.rect.width:0.#},{d.rect.height:0.#}){(d.color.a < 1 ? $" alpha {d.color.a:0.##}" : "")}{(d.color.r < 1 || d.color.g < 1 || d.color.b < 1 ? $" color {d.color.r:0.##},{d.color.g:0.##},{d.color.b:0.##}" : "")}");
	foreach (var o in Engine.objects.Where(o => o.activeInHierarchy))
	{
		var p = o.transform.position;
		var body = o.GetComponent<Rigidbody2D>();
		var moving = body != null && (body.velocity.x != 0 || body.velocity.y != 0 || body.angularVelocity != 0);
		if (o.GetComponent<GUIText>() is GUIText t) Console.WriteLine($"guitext {o.name} \"{t.text}\" size {t.fontSize}");
		if (o.GetComponent<GUITexture>() is GUITexture x) Console.WriteLine($"guitexture {o.name} {x.texture?.name ?? "none"}");
		var renderer = o.GetComponent<SpriteRenderer>();
		if (renderer != null || body != null)
			Console.WriteLine($"object {o.name} sprite {renderer?.sprite?.name ?? "none"} at ({p.x:0.##}, {p.y:0.##})"
				+ (moving ? $" velocity {body.velocity} spin {body.angularVelocity:0.##} angle {o.transform.localEulerAngles.z:0.##}" : ""));
	}
}
