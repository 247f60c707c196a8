using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class CalibrationTests
{
	/// <summary>
	/// These are in the same order as keys: names[i] is both the field that Value reads and the
	/// device's property key, and keys[i] is the key that adjusts it.
	/// </summary>
	static readonly string[] names = { "stiffness", "damping", "staticFriction", "dynamicFriction", "popThrough", "puncturedStaticFriction", "puncturedDynamicFriction" };
	static readonly KeyCode[] keys = { KeyCode.Q, KeyCode.W, KeyCode.E, KeyCode.R, KeyCode.A, KeyCode.S, KeyCode.D };

	/// <summary>
	/// This is the first Touchable object in scene order; when there is none, FindGameObjectWithTag
	/// gives null and this throws.
	/// </summary>
	static HapticProperties Material()
	{
		return GameObject.FindGameObjectWithTag("Touchable").GetComponent<HapticProperties>();
	}

	static float Value(HapticProperties material, int property)
	{
		return (float)typeof(HapticProperties).GetField(names[property]).GetValue(material);
	}

	[Fact]
	public void StartSendsTheMaterialsPropertiesToTheDevice()
	{
		Play.Level(1);
		for (int i = 0; i < names.Length; i++)
			Assert.Equal(Value(Material(), i), PluginImport.properties[(0, names[i])]);
	}

	[Fact]
	public void AnObjectWithoutHapticPropertiesGetsTheDefaultsUnderItsIndex()
	{
		Player.Levels[2] = () =>
		{
			new GameObject("Glass") { tag = "Touchable" };
			new GameObject("Wood") { tag = "Touchable" }.AddComponent<HapticProperties>().stiffness = 0.4f;
			new GameObject("Stone") { tag = "Touchable" };
			new GameObject("Calibrador").AddComponent<Botao>();
		};
		Player.Levels[3] = () =>
		{
			new GameObject("Glass") { tag = "Touchable" };
			new GameObject("Calibrador").AddComponent<Botao>();
		};
		TextWriter console = Console.Out, errorConsole = Console.Error;
		StringWriter log = new StringWriter(), errors = new StringWriter();
		Console.SetOut(log);
		Console.SetError(errors);
		try
		{
			Play.Level(2);
			// Glass comes first in scene order and has no HapticProperties, so index 0 holds
			// stiffness 1 and zero for the other six.
			Assert.Equal(new[] { 1f, 0, 0, 0, 0, 0, 0 }, names.Select(n => PluginImport.properties[(0, n)]));
			Assert.Equal(0.4f, PluginImport.properties[(1, "stiffness")]);
			// The panel lists Wood's values; the fields Wood never set stay at 0.
			Assert.Contains("\n0.40\n0.00\n0.00\n0.00\n0.00\n0.00\n0.00", Player.Shown);
			// The last object has none: Wood's are the ones adjusted, and sent to every object.
			Player.Key(KeyCode.Q, true);
			Player.Mouse(0, true, 0, 0);
			Player.RunFrame();
			Player.Mouse(0, false, 0, 0);
			Player.Key(KeyCode.Q, false);
			// One frame of Q with the left button raises stiffness above 0.4 and sends it to index
			// 2, the third object.
			Assert.True(PluginImport.properties[(2, "stiffness")] > 0.4f);
			Play.Level(3);
			Player.RunFrame();
		}
		finally { Console.SetOut(console); Console.SetError(errorConsole); }
		Assert.Contains("Haptic Characteristics not set for Glass", log.ToString());
		Assert.DoesNotContain("not set for Wood", log.ToString());
		Assert.Contains("Haptic Characteristics not set for Stone", log.ToString());
		// The player logs what a script throws to the error console, so an empty capture means no
		// behaviour threw in either level.
		Assert.Equal("", errors.ToString());
	}

	[Fact]
	public void KeyWithStylusButtonsRaisesAndLowersItsPropertyOnTheDevice()
	{
		Play.Level(1);
		HapticProperties material = Material();
		for (int i = 0; i < keys.Length; i++)
		{
			Player.Key(keys[i], true);
			foreach (int button in new[] { 0, 1 })
			{
				float before = Value(material, i);
				Player.Mouse(button, true, 0, 0);
				Player.RunFrame();
				Player.Mouse(button, false, 0, 0);
				// The change is 0.05 per second of frame time: with a deltaTime of 0.033 s, the
				// left button adds 0.00165 and the right one takes it off.
				Assert.Equal(before + (button == 0 ? 0.05f : -0.05f) * Time.deltaTime, Value(material, i), 6);
				Assert.Equal(Value(material, i), PluginImport.properties[(0, names[i])]);
			}
			Player.Key(keys[i], false);
		}
	}

	[Fact]
	public void ValuesStayWithin0And1AndChangeOnlyWithKeyAndButtonTogether()
	{
		Play.Level(1);
		HapticProperties material = Material();
		material.stiffness = 1.01f;
		material.damping = -0.01f;
		Player.Key(KeyCode.Q, true);
		Player.Key(KeyCode.W, true);
		Player.Key(KeyCode.E, true);
		// Keys alone, with no stylus button, still pull 1.01 down to 1 and -0.01 up to 0 and send
		// both to the device, while E leaves staticFriction at 0.5.
		Player.RunFrame();
		Player.Key(KeyCode.Q, false);
		Player.Key(KeyCode.W, false);
		Player.Key(KeyCode.E, false);
		Assert.Equal(1f, material.stiffness);
		Assert.Equal(1f, PluginImport.properties[(0, "stiffness")]);
		Assert.Equal(0f, material.damping);
		Assert.Equal(0f, PluginImport.properties[(0, "damping")]);
		Assert.Equal(0.5f, material.staticFriction);
		Player.Mouse(0, true, 0, 0);
		Player.RunFrame();
		Player.Mouse(0, false, 0, 0);
		// The left button with no key held changes none of the seven.
		Assert.Equal(new[] { 1f, 0, 0.5f, 0.4f, 0.1f, 0.2f, 0.15f }, Enumerable.Range(0, names.Length).Select(i => Value(material, i)));
	}

	[Fact]
	public void PanelShowsTheValuesAndHelpSwapsItWithTheHelpPicture()
	{
		Play.Level(1);
		GameObject material = GameObject.FindGameObjectWithTag("Touchable");
		Assert.Contains("Wood", Player.Shown);
		Assert.Contains("\n0.80\n0.30\n0.50\n0.40\n0.10\n0.20\n0.15", Player.Shown);
		Assert.Contains("Export", Player.Shown);
		Texture picture = Assert.Single(Player.Shown.OfType<Texture>());
		// This clicks at about (709.5, 624.4), since 1024/1.464 ≈ 699.5 and 768/1.25 = 614.4, each
		// plus 10.
		Play.Click(Screen.width / 1.464f + 10, Screen.height / 1.25f + 10);
		Player.RunFrame();
		Assert.DoesNotContain("Wood", Player.Shown);
		Assert.DoesNotContain("Export", Player.Shown);
		Assert.NotSame(picture, Assert.Single(Player.Shown.OfType<Texture>()));
		// The panel's Back is out of reach: the click where it was is Quit Help's.
		Play.Click(Screen.width / 38f + 10, Screen.height / 1.1f + 10);
		Player.RunFrame();
		Assert.Same(material, GameObject.FindGameObjectWithTag("Touchable"));
		Assert.Contains("Wood", Player.Shown);
		Assert.Contains("Export", Player.Shown);
		// Once Help is closed, the same click reaches Back, so the Touchable object found
		// afterwards is no longer the one from before.
		Play.Click(Screen.width / 38f + 10, Screen.height / 1.1f + 10);
		Assert.NotSame(material, GameObject.FindGameObjectWithTag("Touchable"));
	}
}
