/*
 * Drives the calibration level's Export through the real Save As dialog and the message box after
 * it. Those are modal, so Play.Click does not return until they close. Answer therefore polls the
 * open forms with a timer that ticks inside their message loop, then fills in or presses their
 * controls. Export returns the dialog's combo box texts so a test can check what it offered.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using UnityEngine;
using Xunit;
using Screen = UnityEngine.Screen;

// Export opens the real Windows Forms dialogs: these tests need a display (xvfb-run).
public class ExportTests
{
	/// <summary>
	/// Each test gets a new empty folder, since xUnit builds a new instance of the class for each
	/// test.
	/// </summary>
	readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

	// Answers the form with that title once it opens, from the message loop of the dialog that Export runs.
	static void Answer(string title, Action<Form> answer)
	{
		Timer timer = new Timer { Interval = 100 };
		timer.Tick += (s, e) =>
		{
			Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == title);
			if (form == null)
				return;
			timer.Dispose();
			// If the form lacks the expected control, First throws and the form is closed instead,
			// so the modal call returns and the test fails on its asserts.
			try { answer(form); }
			catch (Exception) { form.Close(); }
		};
		timer.Start();
	}

	static void Press(Form form, string button)
	{
		form.Controls.OfType<System.Windows.Forms.Button>().First(b => b.Text == button).PerformClick();
	}

	// Clicks Export, saves as the file (null: Cancel) and answers the message box; returns the dialog's file name and type.
	static string[] Export(string file, string reply)
	{
		string[] boxes = null;
		// Both answers are set up before the click, because nothing after Play.Click runs until
		// the dialogs it opens have closed.
		Answer("Save As", dialog =>
		{
			ComboBox[] combos = dialog.Controls.OfType<ComboBox>().ToArray();
			boxes = combos.Select(c => c.Text).ToArray();
			if (file == null)
			{
				Press(dialog, "Cancel");
				return;
			}
			// The file name box starts out holding the material's name.
			combos.First(c => c.Text == "Wood").Text = file;
			Press(dialog, "Save");
		});
		Answer("File saved", box => Press(box, reply));
		// The Export point is about (709.5, 708.2), since 1024/1.464 ≈ 699.5 and 768/1.1 ≈ 698.2,
		// each plus 10.
		Play.Click(Screen.width / 1.464f + 10, Screen.height / 1.1f + 10);
		return boxes;
	}

	[Fact]
	public void ExportWritesTheCalibrationThenNoStaysAndYesCalibratesAnother()
	{
		Play.Level(1);
		GameObject material = GameObject.FindGameObjectWithTag("Touchable");
		string[] boxes = Export(Path.Combine(folder, "wood.txt"), "No");
		Assert.Contains("Wood", boxes);
		Assert.Contains("txt files (*.txt)", boxes);
		// The file is read as UTF-16, with CRLF line ends and each value given to two decimals.
		Assert.Equal("HAPTIC CALIBRATOR PERCEPTION OF MATERIAL PROPERTY\r\n\r\nMaterial: Wood\r\n\r\nCalibartion Values (0-1)\r\n" +
			"Stiffness: 0.80\r\nDamping: 0.30\r\nStatic Friction: 0.50\r\nDynamic Friction: 0.40\r\nPop Through: 0.10\r\n" +
			"Punctured Static Friction: 0.20\r\nPunctured Dynamic Friction: 0.15", File.ReadAllText(Path.Combine(folder, "wood.txt"), Encoding.Unicode));
		Assert.Same(material, GameObject.FindGameObjectWithTag("Touchable"));
		Export(Path.Combine(folder, "again.txt"), "Yes");
		Assert.True(File.Exists(Path.Combine(folder, "again.txt")));
		Assert.NotSame(material, GameObject.FindGameObjectWithTag("Touchable"));
	}

	[Fact]
	public void CancelWritesNothing()
	{
		Play.Level(1);
		GameObject material = GameObject.FindGameObjectWithTag("Touchable");
		// A non-null result shows the dialog opened; after Cancel the folder stays empty and the
		// level is not reloaded.
		Assert.NotNull(Export(null, null));
		Assert.Empty(Directory.GetFiles(folder));
		Assert.Same(material, GameObject.FindGameObjectWithTag("Touchable"));
	}
}
