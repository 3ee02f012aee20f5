// Stand-ins for the device libraries that the program declares, which this machine does not have:
// System.HardKeys, the hardware-keys library: raises HardKeyPressed for each key pressed on its form;
// System.Hardware and hssNET.Sound: types of fields that the program never uses.
using System.Windows.Forms;

namespace System
{
	public class HardKeys
	{
		public event EventHandler HardKeyPressed;
		private int keyPressed;
		
		// The three options of the device library have no meaning here.
		public HardKeys(Form form, bool option1, bool option2, bool option3)
		{
			form.KeyPreview = true;
			form.KeyDown += new KeyEventHandler(form_KeyDown);
		}
		
		public int KeyPressed
		{
			get { return keyPressed; }
		}
		
		public int KeyEnter
		{
			get { return (int)Keys.Enter; }
		}
		
		private void form_KeyDown(object sender, KeyEventArgs e)
		{
			keyPressed = (int)e.KeyCode;
			if (HardKeyPressed != null)
				HardKeyPressed(this, EventArgs.Empty);
		}
	}
	
	public class Hardware
	{
	}
}

namespace hssNET
{
	public class Sound
	{
	}
}
