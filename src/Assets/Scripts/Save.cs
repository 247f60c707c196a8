/*
 * Adds an Export button to the calibration screen that writes the current values to a text file
 * chosen through a Windows Forms save dialog. OnGUI moves the button off screen while Botao.exp is
 * 0, which is the help view. The export reads Botao's static strings and ObjCena, so it reflects
 * what Botao last drew.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using UnityEngine;
using Application = UnityEngine.Application;
using Screen = UnityEngine.Screen;


public class Save : MonoBehaviour {
	
	private Rect rectExport = new Rect(Screen.width/1.464f, Screen.height/1.1f, Screen.width/3.46f, Screen.height/12f);
	

	void OnGUI()
	{
		GUIStyle guiStyleButton = new GUIStyle(GUI.skin.button);
		guiStyleButton.fontSize = (Screen.width/28 + Screen.height/28)/2;
		
		//Afetar modo de saveFileDialog
		if(Botao.exp == 0){
			rectExport.x = Screen.width/0.2f;
		}else{
			rectExport.x = Screen.width/1.464f;
		}
		
		//Botao Export
		if (GUI.Button(rectExport, "Export", guiStyleButton))
		{
			buttonExport_Click(this, EventArgs.Empty);
		}
	}
	
	/**********************************
     * Criar ficheiro e guardar valores
     * 
     * campo para inserir o nome do ficheiro e respetiva localizacao
     **********************************/
	
	private void buttonExport_Click(object sender, EventArgs e)
	{	
		//Conteudo do txt
		string saveCalibration = "HAPTIC CALIBRATOR PERCEPTION OF MATERIAL PROPERTY" + "\r\n\r\n" +
			"Material: " + Botao.ObjCena.name + "\r\n\r\n" + 
				"Calibartion Values (0-1)" + "\r\n" + 
				"Stiffness: " + Botao.Stiffness + "\r\n" + 
				"Damping: " + Botao.Damping + "\r\n" + 
				"Static Friction: " + Botao.StaticFriction + "\r\n" + 
				"Dynamic Friction: " + Botao.DynamicFriction + "\r\n" + 
				"Pop Through: " + Botao.PopThrough + "\r\n" + 
				"Punctured Static Friction: " + Botao.PuncturedStaticFriction + "\r\n" + 
				"Punctured Dynamic Friction: " + Botao.PuncturedDynamicFriction;
		
		// Encoding.Unicode is UTF-16 little-endian, two bytes per character, and GetBytes adds no
		// byte-order mark.
		byte[] bytes = Encoding.Unicode.GetBytes(saveCalibration);
		
		System.IO.Stream myStream;
		
		//Filtros
		SaveFileDialog saveFileDialog1 = new SaveFileDialog();
		
		saveFileDialog1.FileName = Botao.ObjCena.name;
		saveFileDialog1.Filter = "All files (*.*)|*.*|txt files (*.txt)|*.txt";
		// FilterIndex is 1-based, so 2 preselects the txt filter.
		saveFileDialog1.FilterIndex = 2;
		saveFileDialog1.RestoreDirectory = true;
		
		//Janela
		if ( saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
			// The file is written only after the user confirms the dialog. After it is saved,
			// answering Yes loads scene index 1, and No stays on this screen.
			if ( (myStream = saveFileDialog1.OpenFile()) != null) {
				myStream.Write(bytes, 0, bytes.Length );
				myStream.Close();
				
				DialogResult result = MessageBox.Show("File saved successfully\r\nWant to calibrate other object?","File saved",MessageBoxButtons.YesNo,MessageBoxIcon.None);
				
				if(result == DialogResult.Yes)
				{
					Application.LoadLevel(1);//Yes
				}
			}
		}
	}
}
