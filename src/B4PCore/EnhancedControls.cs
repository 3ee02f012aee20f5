using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
	public interface IEnhancedControl
	{
		void AddRunTimeEvent(string eventName, string subName);
	}
	
	// Joins the events of the controls and of the library objects to the program's subs (b4p.htSubs).
	public class CEnhancedObject
	{
		// library object -> its name in the program
		public Hashtable htShemotAzamim = new Hashtable();
		private b4p b4p;
		
		public CEnhancedObject(b4p b4p)
		{
			this.b4p = b4p;
		}
		
		// The handler of a library object's events: runs the sub of the object's name and of its event.
		// It is not told which event fired, so it runs the sub of the first event that has one (HardKeys has one event).
		public void MetapelEruim(object sender, EventArgs e)
		{
			string name = (string)htShemotAzamim[sender];
			// An object with no entry in htShemotAzamim was never named, so its events run
			// nothing.
			if (name == null)
				return;
			foreach (EventInfo ei in sender.GetType().GetEvents())
			{
				string subName = EventSub(name, ei.Name);
				if (subName != null)
				{
					((b4p.del0)b4p.htSubs[subName])();
					return;
				}
			}
		}
		
		// The control of a name ("module.name", or a plain name in the given module), or the object itself.
		public object GetControlStringOrRef(string module, object nameOrRef)
		{
			string name = nameOrRef as string;
			if (name == null)
				return nameOrRef;
			if (name.IndexOf('.') < 0)
				name = module + "." + name;
			// The key is "__module_name" in lower case, so "Main.HCard" gives "__main_hcard". A
			// name with no entry gives null.
			return b4p.htControls[("__" + name.Replace('.', '_')).ToLower(b4p.cul)];
		}
		
		public void AddRunTimeEvent(object control, string name, string eventName, string subName)
		{
			// The event name is matched in any case. A name that is not a public instance event
			// gives null here, and the lines below then throw.
			EventInfo ei = control.GetType().GetEvent(eventName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
			CEventSub es = new CEventSub(b4p, subName);
			// CreateDelegate lets Run, with its EventArgs parameter, serve any handler type whose
			// arguments derive from EventArgs, such as KeyEventHandler. Each call adds a new
			// handler, so joining the same event twice runs the sub twice.
			ei.AddEventHandler(control, Delegate.CreateDelegate(ei.EventHandlerType, es, typeof(CEventSub).GetMethod("Run")));
		}
		
		// Joins each event of a control that has a sub named name_event.
		public void AddEvents(object control, string name)
		{
			foreach (EventInfo ei in control.GetType().GetEvents())
			{
				string subName = EventSub(name, ei.Name);
				if (subName != null)
					AddRunTimeEvent(control, name, ei.Name, subName);
			}
		}
		
		// The program's sub for an event of the object of this name (name_event, in lower case), or null.
		private string EventSub(string name, string eventName)
		{
			// For example, "Button1" and "Click" give "button1_click".
			string subName = (name + "_" + eventName).ToLower(b4p.cul);
			return b4p.htSubs.Contains(subName) ? subName : null;
		}
	}
	
	// One event joined to one sub.
	public class CEventSub
	{
		private b4p b4p;
		private string subName;
		
		public CEventSub(b4p b4p, string subName)
		{
			this.b4p = b4p;
			// Kept in lower case, the form in which EventSub looks up htSubs, so any case of the
			// given name finds its sub.
			this.subName = subName.ToLower(b4p.cul);
		}
		
		public void Run(object sender, EventArgs e)
		{
			((b4p.del0)b4p.htSubs[subName])();
		}
	}
	
	public class CEnhancedForm : Form, IEnhancedControl
	{
		public string name;
		// the form's drawing surface, shown as its background
		public Graphics graphics;
		private b4p b4p;
		
		public CEnhancedForm(b4p b4p)
		{
			this.b4p = b4p;
			// The bitmap keeps the form's size at construction, and a later resize does not grow
			// it.
			BackgroundImage = new Bitmap(Width, Height);
			graphics = Graphics.FromImage(BackgroundImage);
		}
		
		// The first form shown is the program's main form, which b4p runs; a form shown later simply shows.
		public void show()
		{
			if (b4p.mainForm == null)
				b4p.mainForm = b4p.shownForm = this;
			else
				Show();
		}
		
		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this, name);
		}
		
		public void AddRunTimeEvent(string eventName, string subName)
		{
			b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
		}
	}
	
	public class CEnhancedButton : Button, IEnhancedControl
	{
		public string name;
		private b4p b4p;
		
		public CEnhancedButton(b4p b4p)
		{
			this.b4p = b4p;
		}
		
		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this, name);
		}
		
		public void AddRunTimeEvent(string eventName, string subName)
		{
			b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
		}
	}
	
	public class CEnhancedTextBox : TextBox, IEnhancedControl
	{
		public string name;
		// while true the box ignores typed keys
		public bool handled;
		private b4p b4p;
		
		public CEnhancedTextBox(b4p b4p)
		{
			this.b4p = b4p;
		}
		
		public bool multiline
		{
			get { return Multiline; }
			set { Multiline = value; }
		}
		
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// This is set before the KeyDown subs run, so a sub that changes handled acts on the
			// next key, not this one.
			e.SuppressKeyPress = handled;
			base.OnKeyDown(e);
		}
		
		public void AddEvents()
		{
			b4p.CEnhancedObject.AddEvents(this, name);
		}
		
		public void AddRunTimeEvent(string eventName, string subName)
		{
			b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
		}
	}
}
