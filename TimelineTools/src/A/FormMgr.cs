/*
 * Saves and restores a form's position, size and window state as percentages of the virtual
 * screen, so a layout keeps its proportions on a different display. FormBoundsPercent converts
 * between pixels and percentages; FormLayoutStore adds read and write methods, implemented once
 * over an IXmlItem preferences tree and once over the current user's registry. FormMgr holds one
 * store for one form, keyed by the form's Name, and forwards its load, close and exit calls to it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using TimelineTools;

namespace A
{

	public class FormBoundsPercent
	{
		protected Form form=null;

		public FormBoundsPercent(Form control)
		{
			form = control;
		}
		public float TopPerct
		{
			get
			{
				Rectangle r = SystemInformation.VirtualScreen;
				// Top over the virtual screen height: Top 270 on a 1080-pixel-high screen gives
				// 25.
				float percent = ((float)form.Top / (float)r.Height) * 100.0f;
				return percent;
			}
			set
			{
				// NaN and negative values are ignored, leaving the form where it is, so a form
				// saved at a negative coordinate keeps its current place.
				if(float.IsNaN(value) || value < 0)return;
				Rectangle r = SystemInformation.VirtualScreen;
				// Reverse of the getter: 25 on a 1080-pixel-high screen gives (1080 / 100) * 25 =
				// 270, truncated to int.
				form.Top = (int)((r.Height / 100.0f)*value);
			}
		}
		public float LeftPerct
		{
			get
			{
				Rectangle r = SystemInformation.VirtualScreen;
				float percent = ((float)form.Left / (float)r.Width) * 100.0f;
				return percent;
			}
			set
			{
				if(float.IsNaN(value) || value < 0)return;
				Rectangle r = SystemInformation.VirtualScreen;
				form.Left = (int)((r.Width / 100.0f)*value);
			}
		}
		public float HeightPerct
		{
			get
			{
				Rectangle r = SystemInformation.VirtualScreen;
				float percent = ((float)form.Height / (float)r.Height) * 100.0f;
				return percent;
			}
			set
			{
				if(float.IsNaN(value) || value < 0)return;
				Rectangle r = SystemInformation.VirtualScreen;
				form.Height = (int)((r.Height / 100.0f)*value);
			}
		}
		public float WidthPerct
		{
			get
			{
				Rectangle r = SystemInformation.VirtualScreen;
				float percent = ((float)form.Width / (float)r.Width) * 100.0f;
				return percent;
			}
			set
			{
				if(float.IsNaN(value) || value < 0)return;
				Rectangle r = SystemInformation.VirtualScreen;
				form.Width = (int)((r.Width / 100.0f)*value);
			}
		}
		public FormWindowState WindowState
		{
			get{ return form.WindowState;}
			set{ form.WindowState = value; }
		}

	}


	public abstract class FormLayoutStore : FormBoundsPercent
	{
		public FormLayoutStore(Form control) : base (control){}

		/// <summary>
		/// Each store keys its data by name, which FormMgr fills with the form's Name.
		/// </summary>
		public abstract void ReadSettings(string name);
		public abstract void ReadSettings(bool recall_size , bool recall_pos , string name);
		public abstract void WriteSettings(string name);
	}


	/// <summary>
	/// Keeps layout in the IXmlItem preferences store.
	/// </summary>
	public sealed class XmlFormLayoutStore : FormLayoutStore
	{

		private IXmlItem prefs;
		private string section = "";
		public XmlFormLayoutStore(Form control,ref IXmlItem Preferences,string setting_name) : base (control)
		{
			section = setting_name;
			prefs = Preferences;
		}

		public override void ReadSettings(string name)
		{
			try
			{
				if(prefs==null)return;
				// Nothing is read unless the file named by section exists. Missing keys fall back to
				// the form's current values.
				if(prefs.FileExists(section))
				{
					// Without a node for this name nothing changes.
					IXmlItem ret = prefs.FindChild(name, true);
					if(ret != null)
					{
						TopPerct = ret.GetValue<float>("TopPercent",TopPerct);
						LeftPerct = ret.GetValue<float>("LeftPercent",LeftPerct);
						WidthPerct = ret.GetValue<float>("WidthPercent",WidthPerct);
						HeightPerct = ret.GetValue<float>("HeightPercent",HeightPerct);
						// WindowState is stored as the enum name; an unknown name makes Enum.Parse
						// throw into the catch after the bounds have already been applied.
						WindowState= (FormWindowState)Enum.Parse(typeof(FormWindowState), ret.GetValue<string>("WindowState",form.WindowState.ToString()));
					}
				}
			}catch(Exception err)
			{
				BF.A( err, "", err.Message, "");
			}
		}

		public override void ReadSettings(bool recall_size , bool recall_pos , string name)
		{
			try
			{
				if(prefs==null)return;
				if(prefs.FileExists(section))
				{
					IXmlItem ret = prefs.FindChild(name, true);
					if(ret != null)
					{

						// Only the requested parts are restored, and window state travels with
						// size.
						if(recall_pos)
						{
							TopPerct = ret.GetValue<float>("TopPercent",TopPerct);
							LeftPerct = ret.GetValue<float>("LeftPercent",LeftPerct);
							// Mono centres a CenterParent form after its Load handlers, which would
							// undo a saved position; .NET centres it before them.
							if(ret.G("TopPercent")) form.StartPosition = FormStartPosition.Manual;
						}
						if(recall_size)
						{
							WidthPerct = ret.GetValue<float>("WidthPercent",WidthPerct);
							HeightPerct = ret.GetValue<float>("HeightPercent",HeightPerct);
							WindowState= (FormWindowState)Enum.Parse(typeof(FormWindowState), ret.GetValue<string>("WindowState",form.WindowState.ToString()));
						}
					}
				}
			}catch(Exception err)
			{
				BF.A( err, "", err.Message, "");
			}
		}

		public override void WriteSettings(string name)
		{

			try
			{
				if(prefs==null)return;
				IXmlItem ret = prefs.FindChild(name, true);
				if(ret != null)
				{

					// All five values are written as the form stands, whatever its WindowState,
					// unlike the registry store.
					ret.SetAttributeValue("TopPercent",TopPerct);
					ret.SetAttributeValue("LeftPercent",LeftPerct);
					ret.SetAttributeValue("WidthPercent",WidthPerct);
					ret.SetAttributeValue("HeightPercent",HeightPerct);
					ret.SetAttributeValue("WindowState",WindowState.ToString());

					// Saved only when FindChild returned a node.
					prefs.N();
				}
			}catch(Exception err)
			{
				BF.A( err, "", err.Message, "");
			}


		}


	}

	public sealed class RegistryFormLayoutStore : FormLayoutStore
	{
		private Form control;

		public RegistryFormLayoutStore(Form control) : base(control)
		{
			this.control=control;
		}

		/// <summary>
		/// Layouts live under HKEY_CURRENT_USER at this path, one subkey per name.
		/// </summary>
		public static string KEY = @"SOFTWARE\Sunder\Tools\FormSettings";

		public override void ReadSettings(string name)
		{
			try
			{
				// A missing subkey means nothing was saved for this name, and the form is left as
				// it is.
				RegistryKey myKey = Registry.CurrentUser.OpenSubKey(KEY +@"\" +name);
				if(myKey==null)return;
				// Convert.ToSingle turns a missing value (null) into 0, so a key holding only
				// WindowState moves the form to the origin and asks for zero width and height
				// before the state is applied.
				TopPerct = (float)Convert.ToSingle(myKey.GetValue("TopPercent"));
				LeftPerct = (float)Convert.ToSingle(myKey.GetValue("LeftPercent"));;
				WidthPerct = (float)Convert.ToSingle(myKey.GetValue("WidthPercent"));
				HeightPerct = (float)Convert.ToSingle(myKey.GetValue("HeightPercent"));
				if(myKey.GetValue("WindowState") != null)
				{
					string str = myKey.GetValue("WindowState").ToString();
					control.WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), str);
				}
			}
			catch(Exception err)
			{
				System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show(
					err.Message + "\r\n" + err.InnerException
					, "", System.Windows.Forms.MessageBoxButtons.OK
					);
			}
		}

		public override void ReadSettings(bool recall_size , bool recall_pos , string name)
		{
			try
			{
				RegistryKey myKey = Registry.CurrentUser.OpenSubKey(KEY +@"\" +name);
				if(myKey==null)return;
				if(recall_pos)
				{
					TopPerct = (float)Convert.ToSingle(myKey.GetValue("TopPercent"));
					LeftPerct = (float)Convert.ToSingle(myKey.GetValue("LeftPercent"));;
				}
				if(recall_size)
				{
					WidthPerct = (float)Convert.ToSingle(myKey.GetValue("WidthPercent"));
					HeightPerct = (float)Convert.ToSingle(myKey.GetValue("HeightPercent"));
				}
				if(myKey.GetValue("WindowState") != null)
				{
					// Window state is restored only together with size.
					if(recall_size)
					{
						string str = myKey.GetValue("WindowState").ToString();
						control.WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), str);
					}
				}
			}
			catch(Exception err)
			{
				System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show(
					err.Message + "\r\n" + err.InnerException
					, "", System.Windows.Forms.MessageBoxButtons.OK
					);
			}
		}

		public override void WriteSettings(string name)
		{
			try
			{
				RegistryKey myKey = Registry.CurrentUser.CreateSubKey(KEY+@"\"+name);
				if(myKey==null)return;
				// Minimized or maximized writes only WindowState, so the bounds from the last
				// normal-state save stay and are applied before that state on the next read.
				switch(control.WindowState)
				{
				case FormWindowState.Minimized:
				case FormWindowState.Maximized:
					myKey.SetValue("WindowState",control.WindowState.ToString());
					break;
				default:
					myKey.SetValue("TopPercent",TopPerct);
					myKey.SetValue("LeftPercent",LeftPerct);
					myKey.SetValue("WidthPercent",WidthPerct);
					myKey.SetValue("HeightPercent",HeightPerct);
					myKey.SetValue("WindowState",control.WindowState.ToString());
					break;
				}
			}
			catch(Exception err)
			{
				System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show(
					err.Message + "\r\n" + err.InnerException
					, "", System.Windows.Forms.MessageBoxButtons.OK
					);
			}
		}

	}

	public sealed class FormMgr
	{
		private Form control;
		private FormLayoutStore fs;

		public FormMgr (Form control)
		{
			// Without a store argument the registry store is used.
			fs = new RegistryFormLayoutStore(control);
			this.control = control;
		}

		public FormMgr(Form control,XmlFormLayoutStore mode)
		{
			fs = mode;
			this.control = control;
		}

		public void Onload ()
		{
			// When both TG.KeyPress checks, for LControlKey and then W, return true, nothing is
			// restored.
			if(TG.KeyPress(Keys.LControlKey))
			{
				if(TG.KeyPress(Keys.W))
				{
					return;
				}
			}

			if(fs==null)return;
			fs.ReadSettings(control.Name);
		}

		public void Onclose (bool recall_size = false,bool recall_pos = false)
		{
			if(TG.KeyPress(Keys.LControlKey))
			{
				if(TG.KeyPress(Keys.W))
				{
					return;
				}
			}

			if(fs==null)return;
			// Reads, not writes, the stored layout, limited to position and/or size by the flags;
			// with both at their default false neither store changes the form.
			fs.ReadSettings(recall_size,recall_pos,control.Name);
		}

		public void OnExit()
		{
			if(fs==null)return;
			// The only call here that saves the layout, and it has no key-combination check.
			fs.WriteSettings(control.Name);
		}


	}
}
