// Stand-in for the Unity player: it builds a level, runs Awake and Start on its behaviours, then each
// frame Update and OnGUI, and shows the frames in a Windows Forms window whose client area is the
// Screen. RunFrame runs one frame without the window, as the tests do.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace UnityEngine
{
	public static class Player
	{
		public static readonly Dictionary<int, Action> Levels = new Dictionary<int, Action>();
		// What the last frame's OnGUI drew where it can be seen: texts and textures.
		public static readonly List<object> Shown = new List<object>();
		public static bool Quitting { get; private set; }
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static int? nextLevel;
		internal static PointF? click;
		internal static Graphics graphics;
		static Bitmap frame;
		static readonly Stopwatch clock = Stopwatch.StartNew();
		static double lastFrame;
		static Form window;

		public static void Load(int level)
		{
			scene.Clear();
			Levels[level]();
			Application.loadedLevel = level;
			Send("Awake");
			Send("Start");
		}

		// Calls the message on every behaviour that has it; what a script throws is logged, as in Unity.
		static void Send(string message)
		{
			foreach (MonoBehaviour behaviour in scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray())
			{
				try { behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null); }
				catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
			}
		}

		public static void RunFrame()
		{
			double now = clock.Elapsed.TotalSeconds;
			Time.deltaTime = (float)(now - lastFrame);
			lastFrame = now;
			Send("Update");
			Shown.Clear();
			Bitmap drawn = new Bitmap(Screen.width, Screen.height);
			using (graphics = Graphics.FromImage(drawn))
			{
				graphics.Clear(System.Drawing.Color.FromArgb(49, 77, 121));
				GUI.Reset();
				// OnGUI runs once per frame here, unlike Unity, which calls it for each GUI event,
				// several times a frame.
				Send("OnGUI");
			}
			frame = drawn;
			click = null;
			if (nextLevel.HasValue)
			{
				int level = nextLevel.Value;
				nextLevel = null;
				if (Levels.ContainsKey(level))
					Load(level);
				else
					Debug.LogError("Level '" + level + "' couldn't be loaded because it has not been added to the build settings.");
			}
		}

		public static void Key(KeyCode key, bool down)
		{
			if (down)
				Input.keys.Add(key);
			else
				Input.keys.Remove(key);
		}

		// Button 0 is the left, 1 the right; releasing the left is a click at (x, y) for the next frame.
		public static void Mouse(int button, bool down, float x, float y)
		{
			Input.mouseButtons[button] = down;
			if (button == 0 && !down)
				click = new PointF(x, y);
		}

		internal static void Quit()
		{
			Quitting = true;
			window?.Close();
		}

		public static void Run(int level)
		{
			Load(level);
			PictureBox view = new PictureBox { Dock = DockStyle.Fill };
			window = new Form { Text = "Haptic Calibrator", ClientSize = new Size(Screen.width, Screen.height), FormBorderStyle = FormBorderStyle.FixedSingle, MaximizeBox = false, KeyPreview = true };
			window.Controls.Add(view);
			window.KeyDown += (s, e) => Key((KeyCode)char.ToLower((char)e.KeyCode), true);
			window.KeyUp += (s, e) => Key((KeyCode)char.ToLower((char)e.KeyCode), false);
			view.MouseDown += (s, e) => Mouse(e.Button == MouseButtons.Left ? 0 : e.Button == MouseButtons.Right ? 1 : 2, true, e.X, e.Y);
			view.MouseUp += (s, e) => Mouse(e.Button == MouseButtons.Left ? 0 : e.Button == MouseButtons.Right ? 1 : 2, false, e.X, e.Y);
			Timer timer = new Timer { Interval = 33 };
			timer.Tick += (s, e) =>
			{
				timer.Stop(); // a modal dialog opened in OnGUI lets no other frame run
				RunFrame();
				Image old = view.Image;
				view.Image = frame;
				old?.Dispose();
				if (!Quitting)
					timer.Start();
			};
			timer.Start();
			System.Windows.Forms.Application.Run(window);
		}
	}
}
