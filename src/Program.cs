// The start: builds the levels that the Unity project's scenes held (0 the menu, 1 the calibration,
// 10 the credits), with blank placeholders for the pictures, and runs the player from level 0.
using System;
using UnityEngine;

public static class Program
{
	public static void BuildLevels()
	{
		// Level 0 is the menu; the assignment only gives it a blank picture, and the lambda's
		// result is discarded.
		Player.Levels[0] = () => new GameObject("Menu").AddComponent<Menu>().phantom = new Texture();
		Player.Levels[1] = () =>
		{
			// The calibration finds its material by the tag Touchable. The values below are what
			// the panel first shows, as 0.80, 0.30, 0.50, 0.40, 0.10, 0.20 and 0.15.
			GameObject material = new GameObject("Wood") { tag = "Touchable" };
			HapticProperties properties = material.AddComponent<HapticProperties>();
			properties.stiffness = 0.8f;
			properties.damping = 0.3f;
			properties.staticFriction = 0.5f;
			properties.dynamicFriction = 0.4f;
			properties.popThrough = 0.1f;
			properties.puncturedStaticFriction = 0.2f;
			properties.puncturedDynamicFriction = 0.15f;
			GameObject calibrador = new GameObject("Calibrador");
			Botao botao = calibrador.AddComponent<Botao>();
			botao.imagem = new Texture();
			botao.helpImagem = new Texture();
			calibrador.AddComponent<Save>();
		};
		Player.Levels[10] = () => new GameObject("Creditos").AddComponent<Creditos>().creditos = new Texture();
	}

	/// <summary>
	/// Windows Forms needs a single-threaded apartment for the save dialog that Export opens.
	/// </summary>
	[STAThread]
	static void Main()
	{
		// This must come before Run, because Run loads level 0 from Levels and would throw on a
		// missing key.
		BuildLevels();
		Player.Run(0);
	}
}
