/*
 * Runs a five-card draw poker game in a Windows Forms window. The constructor builds the controls
 * and the table of named subs, resets the game globals, then starts the app, which builds a
 * 52-card deck and offers directions before dealing. The deck is two parallel ArrayLists of ranks
 * and suits, and the hand is two ArrayLists read from htControls under "__main_hcard" and
 * "__main_hsuit". The Enter hard key toggles a hold slot for the card box that last got focus,
 * Redeal replaces unheld cards, and Play runs the hand checks. Those checks set shared flags, and
 * addscore reads them to pay one result; every sub sends its exceptions to ShowError.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Text;
using System.Globalization;
using System.Threading;
using hssNET;
using Dbasic.EnhancedControls;

namespace Dbasic
{
	public class b4p
	{
		public Color transColor = Color.Violet;
		public SolidBrush foreBrush = new SolidBrush(Color.Violet);
		public const double fixX = 1.0;
		public const double fixY = 1.0;
		/// <summary>
		/// Closed by ShowError when the user declines to continue, and by closemainprogram;
		/// CloseProgram disposes every other form in htControls but does not close this one.
		/// </summary>
		public CEnhancedForm mainForm;
		/// <summary>
		/// The constructor passes this form to Application.Run only when it is non-null, so it must
		/// be set by the time app_start returns or no message loop runs; CloseProgram sets it back
		/// to null.
		/// </summary>
		public CEnhancedForm shownForm;
		public CEnhancedObject CEnhancedObject;
		public System.Collections.CaseInsensitiveComparer caseNotCompare;
		public System.Collections.Comparer caseCompare;
		public CCompareNumbers numbersCompare;
		/// <summary>
		/// Once true, ShowError returns true at once without a dialog, so errors raised during
		/// shutdown are not reported.
		/// </summary>
		public bool quitFlag = false;
		/// <summary>
		/// Private helper used here for sound playback, runtime control-name fixing and the
		/// comparer used for sorting.
		/// </summary>
		private Other Other;
		private object[] localVars;
		
		public string dateFormat;
		public string timeFormat;
		/// <summary>
		/// Directory of the executing assembly with any file URI prefix removed; every .wav path in
		/// the game is combined onto it.
		/// </summary>
		public string b4pdir;
		/// <summary>
		/// Kept as the string "true" or "false" and parsed into a bool for the "cPPC" thread data
		/// slot, so it must hold one of those two values.
		/// </summary>
		public static string cPPC;
		
		/// <summary>
		/// Maps each sub name to a delegate whose type matches its argument count (del0 for none,
		/// del1 for one). Hashtable.Add throws on a duplicate key, so each name can be registered
		/// only once per instance.
		/// </summary>
		public System.Collections.Hashtable htSubs = new System.Collections.Hashtable();
		/// <summary>
		/// Holds every named control and list; ShowError walks it to find timers and CloseProgram
		/// walks it to close, stop and dispose entries.
		/// </summary>
		public CHtControls htControls = new CHtControls();
		public ASCIIEncoding ae =new System.Text.ASCIIEncoding();
		public string sender = "";
		/// <summary>
		/// CloseProgram casts every value to IStream, so only IStream objects may be stored here.
		/// </summary>
		public Hashtable htStreams = new Hashtable();

		/// <summary>
		/// The thread that ran the constructor, which is also the thread that runs the message
		/// loop.
		/// </summary>
		public System.Threading.Thread tdRunning;
		public System.Exception lastError = null;
		
		/// <summary>
		/// The constructor does all the work, including Application.Run, so Main returns only after
		/// the form closes or loading fails.
		/// </summary>
		private static void Main(string[] args)
		{
			new b4p(args);
		}
		
		/// <summary>
		/// Controls implementing IEnhancedControl register the runtime event themselves; any other
		/// object is handed to CEnhancedObject together with its name.
		/// </summary>
		private void AddRuntimeEvent(string name, string eventName, string subName)
		{
			if (htControls[name] is IEnhancedControl)
			{
				((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
				return;
			}
			
			CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
		}

		
		/// <summary>
		/// Treats "" and "0" as equal in either order, so an unset string matches zero; anything
		/// else uses exact string equality, e.g. ("", "0") is true and ("0", "00") is false.
		/// </summary>
		public bool CompareEqual(string lSide, string rSide)
		{
			if ((lSide == "" && rSide == "0") || (lSide == "0" && rSide =="")) return true;
			return lSide == rSide;
		}
		
		/// <summary>
		/// One-sided form: only an empty left side matches a right side of "0", so ("0", "") is
		/// false. Callers put a variable on the left and a literal on the right, so an empty
		/// variable counts as "0".
		/// </summary>
		public bool LCompareEqual(string lSide, string rSide)
		{
			if ((lSide == "" && rSide == "0")) return true;
			return lSide == rSide;
		}
		
		/// <summary>
		/// Mirror of LCompareEqual: only a left "0" matches an empty right side; the hand checks
		/// use it with the hand value on the left.
		/// </summary>
		public bool RCompareEqual(string lSide, string rSide)
		{
			if ((lSide == "0" && rSide =="")) return true;
			return lSide == rSide;
		}
		
		/// <summary>
		/// Returns true when the caller should stop: either shutdown is under way or the user
		/// answered No. Enabled timers are switched off first so their ticks cannot raise more
		/// errors while the modal box is open.
		/// </summary>
		public bool ShowError(Exception ex, string subName)
		{
			System.Windows.Forms.Cursor.Current = Cursors.Default;
			if (quitFlag) return true; // cancels the error handler.
			// Only timers that were enabled are recorded, so a timer that was already off stays
			// off after the dialog.
			ArrayList alTimers = new ArrayList();
			object o;
			foreach (System.Collections.DictionaryEntry de in htControls)
			{
				o = de.Value;
				if (o is System.Windows.Forms.Timer)
				{
					if (((System.Windows.Forms.Timer)o).Enabled)
					{
						((System.Windows.Forms.Timer)o).Enabled = false;
						alTimers.Add(o);
					}
				}
			}
			// Yes is the default button; answering No leaves the collected timers disabled and
			// closes mainForm when one exists.
			if (MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?", "Basic4ppc",
				MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1) == DialogResult.No)
			{
				quitFlag = true;
				if (mainForm != null)
					mainForm.Close();
				return true;
			}
			// Reached only on Yes: restarts exactly the timers this call stopped.
			foreach (System.Windows.Forms.Timer t in alTimers)
			{
				t.Enabled = true;				
			}
			return false;
		}
		
		/// <summary>
		/// Sets quitFlag first, so any error raised while tearing down skips the dialog in
		/// ShowError. Streams are closed before their table is cleared. Each control entry is then
		/// handled in turn: forms other than mainForm are closed, timers stopped, and every
		/// IDisposable is disposed, mainForm included if it is in the table.
		/// </summary>
		public void CloseProgram()
		{
			quitFlag = true;
			shownForm = null;
			if (CEnhancedObject.htShemotAzamim != null)
			{
				CEnhancedObject.htShemotAzamim.Clear();
			}
			foreach (DictionaryEntry de in htStreams)
			{
				((IStream)de.Value).Close();
			}
			htStreams.Clear();
			
			object o;
			foreach (DictionaryEntry de in htControls)
			{
				o = de.Value;
				if (o is CEnhancedForm && o != mainForm)
				{
					((CEnhancedForm)o).Close();
				}
				else if (o is System.Windows.Forms.Timer)
				{
					((System.Windows.Forms.Timer)o).Enabled = false;
				}
				// Disposal failures are swallowed so one failing entry does not stop the rest of
				// the table from being released.
				try
				{
					if (o != null && o is System.IDisposable)
					{
						((System.IDisposable)o).Dispose();
					}
				}
				catch { }
			}
			htControls.Clear();
			GC.Collect();
			System.Windows.Forms.Cursor.Current = Cursors.Default;
		}
		
		// __videopoker_carddisplay.Sub
		private string __videopoker_carddisplaysub() {
			 // Shows the card display form; like every sub here it returns "" whether or not an
			 // error was caught.
			 try {
			 __videopoker_carddisplay.show();
			 return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_videopoker_carddisplaysub");
				return"";
			}
		}
		
		// __videopoker_card5.GotFocus
		private string __videopoker_card5_gotfocus() {
			 // Exactly one focus flag is "true" after any of these handlers runs, naming the card
			 // box that last got focus; the hard key handler reads them to pick the hold slot. The
			 // flags are the strings "true" and "false", not bools.
			 try {
			 var__videopoker_card1f= "false";
			var__videopoker_card2f= "false";
			var__videopoker_card3f= "false";
			var__videopoker_card4f= "false";
			var__videopoker_card5f= "true";
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_videopoker_card5_gotfocus");
				return"";
			}
		}
		
		// __videopoker_card4.GotFocus
		private string __videopoker_card4_gotfocus() {
			 // Same pattern as the card 5 handler, marking card 4 as focused.
			 try {
			 var__videopoker_card1f= "false";
			var__videopoker_card2f= "false";
			var__videopoker_card3f= "false";
			var__videopoker_card4f= "true";
			var__videopoker_card5f= "false";
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_videopoker_card4_gotfocus");
				return"";
			}
		}
		
		// __videopoker_card3.GotFocus
		private string __videopoker_card3_gotfocus() {
			 // Same pattern, marking card 3 as focused.
			 try {
			 var__videopoker_card1f= "false";
			var__videopoker_card2f= "false";
			var__videopoker_card3f= "true";
			var__videopoker_card4f= "false";
			var__videopoker_card5f= "false";
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_videopoker_card3_gotfocus");
				return"";
			}
		}
		
		// __videopoker_card2.GotFocus
		private string __videopoker_card2_gotfocus() {
			 // Same pattern, marking card 2 as focused.
			 try {
			 var__videopoker_card1f= "false";
			var__videopoker_card2f= "true";
			var__videopoker_card3f= "false";
			var__videopoker_card4f= "false";
			var__videopoker_card5f= "false";
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_videopoker_card2_gotfocus");
				return"";
			}
		}
		
		// __videopoker_card1.GotFocus
		private string __videopoker_card1_gotfocus() {
			 // Same pattern, marking card 1 as focused.
			 try {
			 var__videopoker_card1f= "true";
			var__videopoker_card2f= "false";
			var__videopoker_card3f= "false";
			var__videopoker_card4f= "false";
			var__videopoker_card5f= "false";
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_videopoker_card1_gotfocus");
				return"";
			}
		}
		
		// __videopoker_redeal.Click
		private string __videopoker_redeal_click() {
			 // Swapping the buttons means Play is only reachable after unheld cards have been
			 // replaced; redraw also refreshes the card boxes before focus moves to Play.
			 try {
			__videopoker_redeal.Visible= false;
			__videopoker_play.Visible= true;
			__carddeck_redraw();
			__videopoker_play.Focus();
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_videopoker_redeal_click");
				return"";
			}
		}
		
		// __videopoker_play.Click
		private string __videopoker_play_click() {
			 // Hides Play before scoring; the scoring path ends in scoreit or noscore, which
			 // either deal a new hand with Redeal visible again or close the program.
			 try {
			__videopoker_play.Visible= false;
			__carddeck_play();
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_videopoker_play_click");
				return"";
			}
		}
		
		// __main.app_Start
		private string __main_app_start() {
		string var__main_a = "";
			 // Clears all five hold slots, creates the two hand lists, builds the deck, then
			 // starts the intro. The deck must exist before intro, because intro can go straight
			 // on to dealing. The hold array comes from _globals, which the constructor runs
			 // first.
			 try {
			__videopoker_play.Visible= false;
			__videopoker_scoretext.Text= "0";
			var__main_a= "0";
		// The loop keeps its counter in __for0 and copies it into the string each pass, so after
		// the loop var__main_a is "5".
		int __for0 = (var__main_a=="")?0:int.Parse(var__main_a);
		while (__for0 <= (4)) {
		
		var__main_a=__for0.ToString();
		// When var__main_test is "true" (case-insensitive), each step shows a debug box; _globals
		// sets it to "false".
		if (this.var__main_test.ToLower()== "true") {MessageBox.Show(var__main_a, "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);}
		var__main_hold[(var__main_a=="")?0:int.Parse(var__main_a)]= "0";
		__for0 = __for0 + 1;
		var__main_a=__for0.ToString();
		}
		;
			// The key is built by Other.FixRuntimeControlName and lowercased with the en-US
			// culture; later subs find these lists under "__main_hcard" and "__main_hsuit", so
			// this key must come out as those names.
			htControls["_"+(Other.FixRuntimeControlName("hCard", "main")).ToLower(cul)] = new System.Collections.ArrayList();
			htControls["_"+(Other.FixRuntimeControlName("hSuit", "main")).ToLower(cul)] = new System.Collections.ArrayList();
			__carddeck_setupdeck();
			__main_intro();
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_main_app_start");
				return"";
			}
		}
		
		// __main.hk_HardKeyPressed
		private string __main_hk_hardkeypressed() {
			 try {
			// Only the Enter key acts. The first card whose focus flag is "true" has its hold slot
			// toggled, the matching lock or unlock sound played and hand called, and then the sub
			// returns; the later cards are not checked.
			if (LCompareEqual((__main_hk.KeyPressed).ToString(),(__main_hk.KeyEnter).ToString())) {
			if (LCompareEqual(var__videopoker_card1f,"true")) {
			
			// A null slot becomes "", which LCompareEqual matches to "0", so an unset slot is
			// treated as not held and becomes "1". Any value other than ""/"0" is set back to "0";
			// e.g. hold[0]="1" with card 1 focused gives "0" and the unlock sound.
			string __switch0 = var__main_hold[0];
			if (LCompareEqual(__switch0 == null ? "" : __switch0, "0"))
			{
			var__main_hold[0]= "1";
			__main_soundplay("1");
			__main_hand();
			return "";
			}
			else
			{
			var__main_hold[0]= "0";
			__main_soundplay("0");
			__main_hand();
			return "";
			}
			};
			if (LCompareEqual(var__videopoker_card2f,"true")) {
			
			string __switch1 = var__main_hold[1];
			if (LCompareEqual(__switch1 == null ? "" : __switch1, "0"))
			{
			var__main_hold[1]= "1";
			__main_soundplay("1");
			__main_hand();
			return "";
			}
			else
			{
			var__main_hold[1]= "0";
			__main_soundplay("0");
			__main_hand();
			return "";
			}
			};
			if (LCompareEqual(var__videopoker_card3f,"true")) {
			
			string __switch2 = var__main_hold[2];
			if (LCompareEqual(__switch2 == null ? "" : __switch2, "0"))
			{
			var__main_hold[2]= "1";
			__main_soundplay("1");
			__main_hand();
			return "";
			}
			else
			{
			var__main_hold[2]= "0";
			__main_soundplay("0");
			__main_hand();
			return "";
			}
			};
			if (LCompareEqual(var__videopoker_card4f,"true")) {
			
			string __switch3 = var__main_hold[3];
			if (LCompareEqual(__switch3 == null ? "" : __switch3, "0"))
			{
			var__main_hold[3]= "1";
			__main_soundplay("1");
			__main_hand();
			return "";
			}
			else
			{
			var__main_hold[3]= "0";
			__main_soundplay("0");
			__main_hand();
			return "";
			}
			};
			if (LCompareEqual(var__videopoker_card5f,"true")) {
			
			string __switch4 = var__main_hold[4];
			if (LCompareEqual(__switch4 == null ? "" : __switch4, "0"))
			{
			var__main_hold[4]= "1";
			__main_soundplay("1");
			__main_hand();
			return "";
			}
			else
			{
			var__main_hold[4]= "0";
			__main_soundplay("0");
			__main_hand();
			return "";
			}
			};
			};
			// Reached when the key is not Enter or when no focus flag is "true".
			__main_hand();
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_main_hk_hardkeypressed");
				return"";
			}
		}
		
		// __main.intro
		private string __main_intro() {
		string var__main_a;
			 try {
			// The DialogResult is cast to int, so Yes arrives as "6" and No as "7": Yes shows the
			// directions text, No skips straight to the game.
			var__main_a = ((int)MessageBox.Show("Welcom to Example Games Video Poker. Would you like directions?", "Welcome", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString();
			if (LCompareEqual(var__main_a,"6")) {
			__main_directions("1");
			};
			if (LCompareEqual(var__main_a,"7")) {
			__main_directions("2");
			};
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_main_intro");
				return"";
			}
		}
		
		// __main.directions
		private string __main_directions(string var__main_d) {
			 // "1" shows the directions text; "2" installs the hard key handler and opens the game
			 // form; any other value does nothing.
			 try {
			if (LCompareEqual(var__main_d,"1")) {
			__main_directionsdisplay();
			};
			if (LCompareEqual(var__main_d,"2")) {
			// Before a new HardKeys object replaces the old one, the old object is removed from
			// htShemotAzamim so that map does not keep it under the same name.
			if (htControls["__main_hk"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_hk"]);
			
			// The HardKeys object is bound to the form that GetControlStringOrRef returns for
			// "videopoker.carddisplay".
			__main_hk = new System.HardKeys((System.Windows.Forms.Form)CEnhancedObject.GetControlStringOrRef("main", "videopoker.carddisplay"), true, false, true);
			htControls["__main_hk"] = __main_hk;
			// htShemotAzamim maps the object back to the name "__main_hk"; the event is wired to
			// CEnhancedObject.MetapelEruim rather than directly to __main_hk_hardkeypressed.
			CEnhancedObject.htShemotAzamim[__main_hk] = "__main_hk";
			
			__main_hk.HardKeyPressed += new System.EventHandler(CEnhancedObject.MetapelEruim);
			__main_launchform();
			};
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_main_directions");
				return"";
			}
		}
		
		// __main.directionsdisplay
		private string __main_directionsdisplay() {
		string var__main_d;
			 try {
			// Yes ("6") leads to directions("2") and the game; No returns with no game started and
			// no form shown.
			var__main_d = ((int)MessageBox.Show("Use tab and shift+tab to move around. Press enter on the cards you wish to keep, then click the deal button. After reviewing your hand, press the play button to see the value of your new hand. Click yes if you are ready to begin.", "Directions", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString();
			if (LCompareEqual(var__main_d,"6")) {
			__main_directions("2");
			};
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_main_directionsdisplay");
				return"";
			}
		}
		
		// __main.launchform
		private string __main_launchform() {
			 try {
			// Shows and enables the form and the five card boxes and sets handled on the boxes,
			// then deals the first hand.
			__videopoker_carddisplay.show();
			__videopoker_carddisplay.Enabled= true;
			__videopoker_card1.Enabled= true;
			__videopoker_card2.Enabled= true;
			__videopoker_card3.Enabled= true;
			__videopoker_card4.Enabled= true;
			__videopoker_card5.Enabled= true;
			__videopoker_scoretext.handled = true;
			__videopoker_card1.handled = true;
			__videopoker_card2.handled = true;
			__videopoker_card3.handled = true;
			__videopoker_card4.handled = true;
			__videopoker_card5.handled = true;
			__main_startgame();
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_main_launchform");
				return"";
			}
		}
		
		// __main.startgame
		private string __main_startgame() {
			 try {
			// Redeal becomes visible, five cards are drawn into the hand lists and then written to
			// the boxes. Both hand lists must be empty first, because drawhand appends and
			// showhand reads positions 0-4; scoreit and noscore call cleardeck before coming back
			// here.
			__videopoker_redeal.Visible= true;
			__carddeck_drawhand();
			__main_showhand();
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_main_startgame");
				return"";
			}
		}
		
		// __main.showhand
		private string __main_showhand() {
			 try {
			// Each box shows "rank of suit", e.g. "Queen of Hearts"; both hand lists need at least
			// five entries, or the index error goes to ShowError.
			__videopoker_card1.Text = ((System.Collections.ArrayList)htControls["__main_hcard"])[0].ToString() + " of " + ((System.Collections.ArrayList)htControls["__main_hsuit"])[0].ToString();

			__videopoker_card2.Text = ((System.Collections.ArrayList)htControls["__main_hcard"])[1].ToString() + " of " + ((System.Collections.ArrayList)htControls["__main_hsuit"])[1].ToString();

			__videopoker_card3.Text = ((System.Collections.ArrayList)htControls["__main_hcard"])[2].ToString() + " of " + ((System.Collections.ArrayList)htControls["__main_hsuit"])[2].ToString();

			__videopoker_card4.Text = ((System.Collections.ArrayList)htControls["__main_hcard"])[3].ToString() + " of " + ((System.Collections.ArrayList)htControls["__main_hsuit"])[3].ToString();

			__videopoker_card5.Text = ((System.Collections.ArrayList)htControls["__main_hcard"])[4].ToString() + " of " + ((System.Collections.ArrayList)htControls["__main_hsuit"])[4].ToString();
			// Focus lands on Redeal, so the next step after a deal is choosing holds and
			// redrawing.
			__videopoker_redeal.Focus();
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_main_showhand");
				return"";
			}
		}
		
		// __main.hand
		private string __main_hand() {
			 try {
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_main_hand");
				return"";
			}
		}
		
		// __main.scoreit
		private string __main_scoreit(string var__main_a) {
		string var__main_b;
			 try {
			// The score box shows var__main_score, which addscore has already increased;
			// var__main_a is only the points shown in the message.
			__videopoker_scoretext.Text= var__main_score;
			var__main_b = ((int)MessageBox.Show("You have " + var__main_handwin + " you get" + var__main_a + " points Your total score is " + var__main_score + " Would you like to play again?", "Play Again", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString();
			// Yes rebuilds the deck and clears the hand before dealing again; No closes the
			// program.
			if (LCompareEqual(var__main_b,"6")) {
			__carddeck_cleardeck();
			__main_startgame();
			} else {
			__main_closemainprogram();
			};
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_main_scoreit");
				return"";
			}
		}
		
		// __main.noscore
		private string __main_noscore() {
		string var__main_a;
			 try {
			// The Yes path repeats startgame's steps after cleardeck: show Redeal, draw five
			// cards, show them.
			var__main_a = ((int)MessageBox.Show("You do not have anything this time. Better luck next time. Would you like to play again?", "No Score", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString();
			if (LCompareEqual(var__main_a,"6")) {
			__videopoker_redeal.Visible= true;
			__carddeck_cleardeck();
			__carddeck_drawhand();
			__main_showhand();
			} else {
			__main_closemainprogram();
			};
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_main_noscore");
				return"";
			}
		}
		
		// __main.closemainprogram
		private string __main_closemainprogram() {
			 try {
			// Closing mainForm when one exists; otherwise CloseProgram tears everything down
			// directly.
			if (mainForm != null) { 
			mainForm.Close();
			} else {
			this.CloseProgram();
			};
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_main_closemainprogram");
				return"";
			}
		}
		
		// __main.soundplay
		private string __main_soundplay(string var__main_a) {
			 try {
			// "0" plays unlock.wav and "1" plays lock.wav from b4pdir; any other value plays
			// nothing.
			if (LCompareEqual(var__main_a,"0")) {
			this.Other.Sound(System.IO.Path.Combine(this.b4pdir, "unlock.wav"));
			};
			if (LCompareEqual(var__main_a,"1")) {
			this.Other.Sound(System.IO.Path.Combine(this.b4pdir, "lock.wav"));
			};
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_main_soundplay");
				return"";
			}
		}
		
		// __carddeck.setupdeck
		private string __carddeck_setupdeck() {
		string var__carddeck_a;
		string var__carddeck_b;
			 try {
			 // Builds 52 parallel entries: var__carddeck_b is the deck index 0-51 and
			 // var__carddeck_a cycles the rank 1-13. Both lists are appended to, so they must be
			 // empty first; cleardeck clears them before calling here.
			 var__carddeck_a= "1";
			var__carddeck_b= "0";
		int __for5 = (var__carddeck_b=="")?0:int.Parse(var__carddeck_b);
		while (__for5 <= (51)) {
		// Ranks 2 to 10 are stored as their digit strings; rank 1 and ranks 11-13 get the names
		// added below.
		if (!LCompareEqual(var__carddeck_a,"1") && !(((var__carddeck_a=="")?0:int.Parse(var__carddeck_a)) > 10)) {__carddeck_card.Add(
		var__carddeck_a);}
		;
		if (LCompareEqual(var__carddeck_a,"1")) {
			__carddeck_card.Add("Ace");
			};
		if (LCompareEqual(var__carddeck_a,"11")) {
			__carddeck_card.Add("Jack");
			};
		if (LCompareEqual(var__carddeck_a,"12")) {
			__carddeck_card.Add("Queen");
			};
		if (LCompareEqual(var__carddeck_a,"13")) {
			__carddeck_card.Add("King");
			};
		// The suit depends on the index block of 13: 0-12 Hearts, 13-25 Diamonds, 26-38 Clubs,
		// 39-51 Spades. For example index 15 has rank 3, because the rank reset to 1 at index 13,
		// so it is "3 of Diamonds".
		if (((var__carddeck_b=="")?0:int.Parse(var__carddeck_b)) < 13) {
			__carddeck_suit.Add("Hearts");
			};
		// The nested ifs together form the range check 13 <= index < 26; the Clubs line below
		// works the same way for 26-38.
		if (((var__carddeck_b=="")?0:int.Parse(var__carddeck_b)) >= 13)if (((var__carddeck_b=="")?0:int.Parse(var__carddeck_b)) < 26) {
			__carddeck_suit.Add("Diamonds");
			};
		if (((var__carddeck_b=="")?0:int.Parse(var__carddeck_b)) >= 26)if (((var__carddeck_b=="")?0:int.Parse(var__carddeck_b)) < 39) {
			__carddeck_suit.Add("Clubs");
			};
		if (((var__carddeck_b=="")?0:int.Parse(var__carddeck_b)) >= 39) {
			__carddeck_suit.Add("Spades");
			};
		// After King the rank wraps to 1, so each suit block starts again at Ace.
		if (LCompareEqual(var__carddeck_a,"13")) {
			var__carddeck_a= "1";
			} else {
			var__carddeck_a= (((var__carddeck_a=="")?0:int.Parse(var__carddeck_a)) + (1)).ToString();
			};
		if (this.var__main_test.ToLower()== "true") {MessageBox.Show(this.__carddeck_card[(var__carddeck_b=="")?0:int.Parse(var__carddeck_b)] + " of " + this.__carddeck_suit[(var__carddeck_b=="")?0:int.Parse(var__carddeck_b)], "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);}
		__for5 = __for5 + 1;
		var__carddeck_b=__for5.ToString();
		}
		;
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_carddeck_setupdeck");
				return"";
			}
		}
		
		// __carddeck.drawhand
		private string __carddeck_drawhand() {
		string var__carddeck_a;
		string var__carddeck_c;
			 try {
			 // Five times, picks a random index in [0, Count) and copies the rank and suit at that
			 // index into the hand. The index is then removed from both deck lists, so the card
			 // cannot be drawn again and the two lists stay aligned. For example, index 5 of a
			 // fresh deck gives "6 of Hearts" and leaves 51 cards.
			 var__carddeck_a= "0";
		int __for6 = (var__carddeck_a=="")?0:int.Parse(var__carddeck_a);
		while (__for6 <= (4)) {
		var__carddeck_c= rnd.Next(0, this.__carddeck_card.Count).ToString();
		if (this.var__main_test.ToLower()== "true") {MessageBox.Show(this.__carddeck_card[(var__carddeck_c=="")?0:int.Parse(var__carddeck_c)] + " of " + this.__carddeck_suit[(var__carddeck_c=="")?0:int.Parse(var__carddeck_c)], "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);}
		if (this.var__main_test.ToLower()== "true") {MessageBox.Show(var__carddeck_c, "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);}
		((System.Collections.ArrayList)htControls["__main_hcard"]).Add( __carddeck_card[(var__carddeck_c=="")?0:int.Parse(var__carddeck_c)].ToString());
			// The rank is removed before the suit is read, which still gives the matching suit
			// because the suit list is separate; the suit must be read before its own removal on
			// the next line.
			__carddeck_card.RemoveAt(int.Parse(var__carddeck_c));
			((System.Collections.ArrayList)htControls["__main_hsuit"]).Add( __carddeck_suit[(var__carddeck_c=="")?0:int.Parse(var__carddeck_c)].ToString());
			__carddeck_suit.RemoveAt(int.Parse(var__carddeck_c));
		__for6 = __for6 + 1;
		var__carddeck_a=__for6.ToString();
		}
		;
			var__carddeck_a= "0";
		int __for7 = (var__carddeck_a=="")?0:int.Parse(var__carddeck_a);
		while (__for7 <= (4)) {
		// Plays deal.wav once per card with a 300 ms pause, blocking the calling thread for about
		// 1.5 seconds in all.
		this.Other.Sound(System.IO.Path.Combine(this.b4pdir, "deal.wav"));System.Threading.Thread.Sleep(300);
		__for7 = __for7 + 1;
		var__carddeck_a=__for7.ToString();
		}
		;
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_carddeck_drawhand");
				return"";
			}
		}
		
		// __carddeck.cleardeck
		private string __carddeck_cleardeck() {
		string var__carddeck_a;
			 try {
			// Resets every hand flag and the redraw marker, rebuilds the full deck, empties the
			// hand lists and sets every hold slot to "0". It must run before drawhand for a new
			// hand, because drawhand appends to the hand lists.
			var__carddeck_flush= false;
			var__carddeck_pair= false;
			var__carddeck_pair2= false;
			var__carddeck_threeofkind= false;
			var__carddeck_fourofkind= false;
			var__carddeck_strait= false;
			var__carddeck_fullhouse= false;
			var__carddeck_straitflush= false;
			var__carddeck_royal= false;
			var__carddeck_call= 0;
			__carddeck_card.Clear();
			__carddeck_suit.Clear();
			// The deck lists are cleared first, because setupdeck appends; without that the deck
			// would hold 104 entries.
			__carddeck_setupdeck();
			((System.Collections.ArrayList)htControls["__main_hcard"]).Clear();
			((System.Collections.ArrayList)htControls["__main_hsuit"]).Clear();
			var__carddeck_a= "0";
		int __for8 = (var__carddeck_a=="")?0:int.Parse(var__carddeck_a);
		while (__for8 <= (4)) {
		var__main_hold[(var__carddeck_a=="")?0:int.Parse(var__carddeck_a)]= "0";
		__for8 = __for8 + 1;
		var__carddeck_a=__for8.ToString();
		}
		;
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_carddeck_cleardeck");
				return"";
			}
		}
		
		// __carddeck.redraw
		private string __carddeck_redraw() {
		string var__carddeck_a;
			 try {
			// Walks every hand position and replaces only cards whose hold slot is "0"; held cards
			// ("1") are kept, then the boxes are refreshed and var__carddeck_call is set to 1.
			var__carddeck_a= "0";
		int __for9 = (var__carddeck_a=="")?0:int.Parse(var__carddeck_a);
		while (__for9 <= (((System.Collections.ArrayList)htControls["__main_hcard"]).Count - 1)) {
		
		// A null slot becomes "", which matches "0", so an unset slot counts as not held and its
		// card is replaced.
		string __switch10 = var__main_hold[(var__carddeck_a=="")?0:int.Parse(var__carddeck_a)];
		if (LCompareEqual(__switch10 == null ? "" : __switch10, "0"))
		{
		__carddeck_cardreplace(var__carddeck_a);
		this.Other.Sound(System.IO.Path.Combine(this.b4pdir, "deal.wav"));System.Threading.Thread.Sleep(300);
		};
		__for9 = __for9 + 1;
		var__carddeck_a=__for9.ToString();
		}
		;
			__main_showhand();
			var__carddeck_call= 1;
			if (this.var__main_test.ToLower()== "true") {MessageBox.Show(this.var__carddeck_call.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);}
			if (((System.Collections.ArrayList)htControls["__main_hcard"]).Count == 5) return "";
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_carddeck_redraw");
				return"";
			}
		}
		
		// __carddeck.cardreplace
		private string __carddeck_cardreplace(string var__carddeck_a) {
		string var__carddeck_b;
			 try {
			// Overwrites hand position var__carddeck_a in place rather than appending, so the hand
			// keeps five cards; an empty position string means position 0. The drawn index is
			// removed from both deck lists, as in drawhand.
			var__carddeck_b= rnd.Next(0, this.__carddeck_card.Count).ToString();
			((System.Collections.ArrayList)htControls["__main_hcard"])[(var__carddeck_a=="")?0:int.Parse(var__carddeck_a)]= this.__carddeck_card[(var__carddeck_b=="")?0:int.Parse(var__carddeck_b)].ToString();
			this.__carddeck_card.RemoveAt( int.Parse(var__carddeck_b));
			((System.Collections.ArrayList)htControls["__main_hsuit"])[(var__carddeck_a=="")?0:int.Parse(var__carddeck_a)]= this.__carddeck_suit[(var__carddeck_b=="")?0:int.Parse(var__carddeck_b)].ToString();
			this.__carddeck_suit.RemoveAt( int.Parse(var__carddeck_b));
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_carddeck_cardreplace");
				return"";
			}
		}
		
		// __carddeck.play
		private string __carddeck_play() {
			 try {
			// The order matters. checkroyal exits unless the flush flag is already set.
			// checkstrait reads the royal flag to decide whether to move the Ace high.
			// checkstraitflush needs both flush and strait and then clears them. If no flag is
			// set, the hand pays nothing.
			__carddeck_checkflush();
			__carddeck_checkmultiples();
			__carddeck_checkroyal();
			__carddeck_checkstrait();
			__carddeck_checkstraitflush();
			if (!var__carddeck_flush && !var__carddeck_pair && !var__carddeck_threeofkind && !var__carddeck_fourofkind && !var__carddeck_pair2 && !var__carddeck_royal && !var__carddeck_strait && !var__carddeck_straitflush && !var__carddeck_fullhouse) {
			__main_noscore();
			return "";
			};
			__carddeck_addscore();
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_carddeck_play");
				return"";
			}
		}
		
		// __carddeck.checkflush
		private string __carddeck_checkflush() {
		string var__carddeck_a;
		string var__carddeck_b;
		string var__carddeck_c;
			 try {
			 // Compares the suits at positions 1-4 with the suit at position 0; the count starts
			 // at 1 for card 0, so five matches give "5". For example Hearts, Hearts, Hearts,
			 // Diamonds, Hearts gives 4 and no flush.
			 if (this.var__main_test.ToLower()== "true") {MessageBox.Show("checkFlush", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);}
			var__carddeck_a= ((System.Collections.ArrayList)htControls["__main_hsuit"])[0].ToString();
			var__carddeck_b= "1";
			var__carddeck_c= "1";
		int __for11 = (var__carddeck_c=="")?0:int.Parse(var__carddeck_c);
		while (__for11 <= (4)) {
		if (RCompareEqual(((System.Collections.ArrayList)htControls["__main_hsuit"])[(var__carddeck_c=="")?0:int.Parse(var__carddeck_c)].ToString(), var__carddeck_a)) {
			var__carddeck_b= (((var__carddeck_b=="")?0:int.Parse(var__carddeck_b)) + (1)).ToString();
			};
		__for11 = __for11 + 1;
		var__carddeck_c=__for11.ToString();
		}
		;
			// This method only ever sets the flag; cleardeck clears it between hands.
			if (LCompareEqual(var__carddeck_b,"5")) {
			var__carddeck_flush= true;
			if (this.var__main_test.ToLower()== "true") {MessageBox.Show("flush", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);}
			};
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_carddeck_checkflush");
				return"";
			}
		}
		
		// __carddeck.checkmultiples
		private string __carddeck_checkmultiples() {
		string var__carddeck_a;
		string var__carddeck_b;
		string var__carddeck_c;
		string var__carddeck_d;
			 try {
			 // Copies the five ranks into the multi list. For each start position 0-3 it counts
			 // equal ranks from that position to 4, replacing each counted entry with "0" so the
			 // rank is counted once. A count of 2 is a pair, or a second pair if one is already
			 // set; 3 and 4 set the matching flags. For example K,K,5,5,9 gives a pair at start 0
			 // and two pair at start 2.
			 if (this.var__main_test.ToLower()== "true") {MessageBox.Show("checkMultiples", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);}
			__carddeck_addtomulti();
			var__carddeck_a= "0";
		int __for12 = (var__carddeck_a=="")?0:int.Parse(var__carddeck_a);
		while (__for12 <= (3)) {
		var__carddeck_b = __carddeck_multi[(var__carddeck_a=="")?0:int.Parse(var__carddeck_a)].ToString();
		var__carddeck_c= "0";
			var__carddeck_d= var__carddeck_a;
		int __for13 = (var__carddeck_d=="")?0:int.Parse(var__carddeck_d);
		while (__for13 <= (4)) {
		if (RCompareEqual(__carddeck_multi[(var__carddeck_d=="")?0:int.Parse(var__carddeck_d)].ToString(), var__carddeck_b)) {
			// A start whose entry is already "0" counts nothing, because counted entries are
			// skipped instead of being added again.
			if ((__carddeck_multi[(var__carddeck_d=="")?0:int.Parse(var__carddeck_d)].ToString() == "0")) {
			var__carddeck_c= var__carddeck_c;
			} else {
			var__carddeck_c= (((var__carddeck_c=="")?0:int.Parse(var__carddeck_c)) + (1)).ToString();
			__carddeck_multi[(var__carddeck_d=="")?0:int.Parse(var__carddeck_d)]= "0";
			};
			};
		__for13 = __for13 + 1;
		var__carddeck_d=__for13.ToString();
		}
		;
			if (LCompareEqual(var__carddeck_c,"2")) {
			if (var__carddeck_pair) {
			var__carddeck_pair2= true;
			if (this.var__main_test.ToLower()== "true") {MessageBox.Show("2 pairs", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);}
			} else {
			var__carddeck_pair= true;
			if (this.var__main_test.ToLower()== "true") {MessageBox.Show("pair", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);}
			};
			};
			if (LCompareEqual(var__carddeck_c,"3")) {
			var__carddeck_threeofkind= true;
			if (this.var__main_test.ToLower()== "true") {MessageBox.Show("three of a kind", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);}
			};
			if (LCompareEqual(var__carddeck_c,"4")) {
			var__carddeck_fourofkind= true;
			if (this.var__main_test.ToLower()== "true") {MessageBox.Show("four of a kind", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);}
			};
			// The count is reset for the next start position.
			var__carddeck_c= "0";
			__for12 = __for12 + 1;
		var__carddeck_a=__for12.ToString();
		}
		;
			// addtomulti appends, so the list is cleared here; otherwise the next hand's positions
			// 0-4 would still hold this hand's marked ranks.
			__carddeck_multi.Clear();
			// A full house clears pair and three of a kind, so addscore pays only the full house.
			if (this.var__carddeck_threeofkind && this.var__carddeck_pair) {
			var__carddeck_fullhouse= true;
			var__carddeck_pair= false;
			var__carddeck_threeofkind= false;
			if (var__main_test.ToLower()== "true") {MessageBox.Show("Full house", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);}
			};
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_carddeck_checkmultiples");
				return"";
			}
		}
		
		// __carddeck.checkroyal
		private string __carddeck_checkroyal() {
		string var__carddeck_a;
		string var__carddeck_b;
		string var__carddeck_c;
		string var__carddeck_d;
			 try {
			 // Runs only after a flush. For each of Ace, 10, Jack, Queen and King it counts the
			 // hand cards with that rank; a flush cannot repeat a rank from a single deck, so a
			 // total of 5 means all five are present.
			 if (this.var__main_test.ToLower()== "true") {MessageBox.Show("checkRoyal", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);}
			if (!this.var__carddeck_flush) return "";
			var__carddeck_a= "0";
			var__carddeck_b= "";
			var__carddeck_c= "0";
		int __for14 = (var__carddeck_c=="")?0:int.Parse(var__carddeck_c);
		while (__for14 <= (4)) {
		if (LCompareEqual(var__carddeck_c,"0")) {
			var__carddeck_b= "Ace";
			};
		if (LCompareEqual(var__carddeck_c,"1")) {
			var__carddeck_b= "10";
			};
		if (LCompareEqual(var__carddeck_c,"2")) {
			var__carddeck_b= "Jack";
			};
		if (LCompareEqual(var__carddeck_c,"3")) {
			var__carddeck_b= "Queen";
			};
		if (LCompareEqual(var__carddeck_c,"4")) {
			var__carddeck_b= "King";
			};
		var__carddeck_d= "0";
		int __for15 = (var__carddeck_d=="")?0:int.Parse(var__carddeck_d);
		while (__for15 <= (4)) {
		if (RCompareEqual(((System.Collections.ArrayList)htControls["__main_hcard"])[(var__carddeck_d=="")?0:int.Parse(var__carddeck_d)].ToString(), var__carddeck_b)) {
			var__carddeck_a= (((var__carddeck_a=="")?0:int.Parse(var__carddeck_a)) + (1)).ToString();
			};
		__for15 = __for15 + 1;
		var__carddeck_d=__for15.ToString();
		}
		;
			__for14 = __for14 + 1;
		var__carddeck_c=__for14.ToString();
		}
		;
			if (LCompareEqual(var__carddeck_a,"5")) {
			var__carddeck_royal= true;
			if (this.var__main_test.ToLower()== "true") {MessageBox.Show("royal flush", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);}
			};
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_carddeck_checkroyal");
				return"";
			}
		}
		
		// __carddeck.randomcards
		private string __carddeck_randomcards() {
		string var__carddeck_a;
		string var__carddeck_b;
			 try {
			 // Appends five random integers in [0, 51), i.e. 0 to 50, to __carddeck_random and
			 // sorts them with the comparer from Other.GetComparer(2); the list is not cleared
			 // first.
			 var__carddeck_a= "0";
		int __for16 = (var__carddeck_a=="")?0:int.Parse(var__carddeck_a);
		while (__for16 <= (4)) {
		var__carddeck_b= rnd.Next(0, 51).ToString();
		this.__carddeck_random.Add( var__carddeck_b);
		__for16 = __for16 + 1;
		var__carddeck_a=__for16.ToString();
		}
		;
			__carddeck_random.Sort(Other.GetComparer(2));
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_carddeck_randomcards");
				return"";
			}
		}
		
		// __carddeck.checkstrait
		private string __carddeck_checkstrait() {
		string var__carddeck_a;
		string var__carddeck_b;
		string var__carddeck_c;
			 try {
			 // Converts the hand's ranks to numeric strings (Ace "1", Jack "11", Queen "12", King
			 // "13", other ranks as stored), sorts them, then counts consecutive steps. The value
			 // of the run so far is kept in var__carddeck_c; every later value equal to it plus 1
			 // adds a step, so four steps mean five ranks in a row. For example 9,10,J,Q,K gives
			 // 9-13 and four steps.
			 if (this.var__main_test.ToLower()== "true") {MessageBox.Show("checkStrait", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);}
			// The list is reused for each hand, so it is emptied before the five ranks are added.
			__carddeck_strait.Clear();
			var__carddeck_a= "0";
		int __for17 = (var__carddeck_a=="")?0:int.Parse(var__carddeck_a);
		while (__for17 <= (4)) {
		if (((System.Collections.ArrayList)htControls["__main_hcard"])[(var__carddeck_a=="")?0:int.Parse(var__carddeck_a)].ToString()== "Ace") {
		__carddeck_strait.Add( "1");
		} else if (((System.Collections.ArrayList)htControls["__main_hcard"])[(var__carddeck_a=="")?0:int.Parse(var__carddeck_a)].ToString()== "Jack") {
		__carddeck_strait.Add( "11");
		} else if (((System.Collections.ArrayList)htControls["__main_hcard"])[(var__carddeck_a=="")?0:int.Parse(var__carddeck_a)].ToString()== "Queen") {
		__carddeck_strait.Add( "12");
		} else if (((System.Collections.ArrayList)htControls["__main_hcard"])[(var__carddeck_a=="")?0:int.Parse(var__carddeck_a)].ToString()== "King") {
		__carddeck_strait.Add( "13");
		} else {
		__carddeck_strait.Add( ((System.Collections.ArrayList)htControls["__main_hcard"])[(var__carddeck_a=="")?0:int.Parse(var__carddeck_a)].ToString());
		};
		__for17 = __for17 + 1;
		var__carddeck_a=__for17.ToString();
		}
		;
			// The checks below read position 0 as the lowest value and position 4 as the highest,
			// so they rely on this sort putting the values in ascending order.
			__carddeck_strait.Sort(Other.GetComparer(2));
			// with a King, the Ace also ranks high (10 to Ace); a royal flush scores as itself, not as a straight flush
			if (LCompareEqual(__carddeck_strait[0].ToString(),"1") && LCompareEqual(__carddeck_strait[4].ToString(),"13") && !var__carddeck_royal) {
			// The high Ace is appended as "14" without sorting again, which keeps the order since
			// 14 is above 13; e.g. A,10,J,Q,K that is not a royal flush becomes 10,11,12,13,14.
			__carddeck_strait.RemoveAt(0);
			__carddeck_strait.Add( "14");
			};
			var__carddeck_b= "0";
			var__carddeck_c = __carddeck_strait[0].ToString();
			var__carddeck_a= "1";
		int __for18 = (var__carddeck_a=="")?0:int.Parse(var__carddeck_a);
		while (__for18 <= (4)) {
		if (RCompareEqual(__carddeck_strait[(var__carddeck_a=="")?0:int.Parse(var__carddeck_a)].ToString(), (((var__carddeck_c=="")?0:int.Parse(var__carddeck_c)) + (1)).ToString())) {
			var__carddeck_b= (((var__carddeck_b=="")?0:int.Parse(var__carddeck_b)) + (1)).ToString();
			var__carddeck_c= __carddeck_strait[(var__carddeck_a=="")?0:int.Parse(var__carddeck_a)].ToString();
			};
		__for18 = __for18 + 1;
		var__carddeck_a=__for18.ToString();
		}
		;
			if (LCompareEqual(var__carddeck_b,"4")) {
			if (this.var__main_test.ToLower()== "true") {MessageBox.Show("strait", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);}
			var__carddeck_strait= true;
			};
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_carddeck_checkstrait");
				return"";
			}
		}
		
		// __carddeck.addtomulti
		private string __carddeck_addtomulti() {
		string var__carddeck_a;
			 try {
			// Appends the five hand ranks to the multi list, which must be empty beforehand;
			// checkmultiples clears it when it finishes.
			var__carddeck_a= "0";
		int __for19 = (var__carddeck_a=="")?0:int.Parse(var__carddeck_a);
		while (__for19 <= (4)) {
		__carddeck_multi.Add( ((System.Collections.ArrayList)htControls["__main_hcard"])[(var__carddeck_a=="")?0:int.Parse(var__carddeck_a)].ToString());
		__for19 = __for19 + 1;
		var__carddeck_a=__for19.ToString();
		}
		;
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_carddeck_addtomulti");
				return"";
			}
		}
		
		// __carddeck.addscore
		private string __carddeck_addscore() {
			 try {
			// Checks the hands from lowest to highest payout and pays only the first that matches:
			// pair 10, two pair 25, three of a kind 40, straight 100, flush 150, full house 300,
			// straight flush 450, four of a kind 500, royal flush 1000. Each branch adds the
			// points, plays a pay sound, sets the hand name and calls scoreit.
			if (!this.var__carddeck_pair2 && this.var__carddeck_pair) {
			// The score is kept as a string: "" counts as 0, and e.g. "40" plus a two pair gives
			// "65".
			var__main_score= (((var__main_score=="")?0:double.Parse(var__main_score)) + (10)).ToString();
			__carddeck_playsound("1");
			var__main_handwin= "a pair";
			__main_scoreit("10");
			return "";
			};
			if (this.var__carddeck_pair && this.var__carddeck_pair2) {
			var__main_score= (((var__main_score=="")?0:double.Parse(var__main_score)) + (25)).ToString();
			__carddeck_playsound("1");
			var__main_handwin= "two pair";
			__main_scoreit("25");
			return "";
			};
			if (this.var__carddeck_threeofkind) {
			var__main_score= (((var__main_score=="")?0:double.Parse(var__main_score)) + (40)).ToString();
			__carddeck_playsound("1");
			var__main_handwin= "three of a kind";
			__main_scoreit("40");
			return "";
			};
			if (this.var__carddeck_strait) {
			var__main_score= (((var__main_score=="")?0:double.Parse(var__main_score)) + (100)).ToString();
			__carddeck_playsound("2");
			var__main_handwin= "a strait";
			__main_scoreit("100");
			return "";
			};
			// A royal flush also has the flush flag set, so the royal check here keeps it from
			// being paid as a plain flush.
			if (!this.var__carddeck_royal && this.var__carddeck_flush) {
			var__main_score= (((var__main_score=="")?0:double.Parse(var__main_score)) + (150)).ToString();
			__carddeck_playsound("2");
			var__main_handwin= "a flush";
			__main_scoreit("150");
			return "";
			};
			if (this.var__carddeck_fullhouse) {
			var__main_score= (((var__main_score=="")?0:double.Parse(var__main_score)) + (300)).ToString();
			__carddeck_playsound("3");
			var__main_handwin= "a full house";
			__main_scoreit("300");
			return "";
			};
			if (this.var__carddeck_straitflush) {
			var__main_score= (((var__main_score=="")?0:double.Parse(var__main_score)) + (450)).ToString();
			__carddeck_playsound("3");
			var__main_handwin= "a strait flush";
			__main_scoreit("450");
			return "";
			};
			if (this.var__carddeck_fourofkind) {
			var__main_score= (((var__main_score=="")?0:double.Parse(var__main_score)) + (500)).ToString();
			__carddeck_playsound("4");
			var__main_handwin= "four of a kind";
			__main_scoreit("500");
			return "";
			};
			if (this.var__carddeck_royal) {
			var__main_score= (((var__main_score=="")?0:double.Parse(var__main_score)) + (1000)).ToString();
			__carddeck_playsound("4");
			var__main_handwin= "a royal flush";
			__main_scoreit("1000");
			return "";
			};
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_carddeck_addscore");
				return"";
			}
		}
		
		// __carddeck.checkstraitflush
		private string __carddeck_checkstraitflush() {
			 try {
			// A hand that is both flush and straight becomes a straight flush, and both simpler
			// flags are cleared so addscore pays only the straight flush.
			if (this.var__main_test.ToLower()== "true") {MessageBox.Show("checkStraitFlush", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);}
			if (this.var__carddeck_flush && this.var__carddeck_strait) {
			var__carddeck_straitflush= true;
			var__carddeck_flush= false;
			var__carddeck_strait= false;
			};
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_carddeck_checkstraitflush");
				return"";
			}
		}
		
		// __carddeck.setupflush
		private string __carddeck_setupflush() {
			 // Appends a fixed hand of four 2s and a 3 to the hand lists without touching the
			 // deck. Its suit names are lowercase, while setupdeck uses capitalised names, and
			 // checkflush compares suits as exact strings.
			 try {
			((System.Collections.ArrayList)htControls["__main_hcard"]).Add(
			"2");
			((System.Collections.ArrayList)htControls["__main_hcard"]).Add(
			"2");
			((System.Collections.ArrayList)htControls["__main_hcard"]).Add(
			"2");
			((System.Collections.ArrayList)htControls["__main_hcard"]).Add(
			"2");
			((System.Collections.ArrayList)htControls["__main_hcard"]).Add(
			"3");
			((System.Collections.ArrayList)htControls["__main_hsuit"]).Add(
			"hearts");
			((System.Collections.ArrayList)htControls["__main_hsuit"]).Add(
			"clubs");
			((System.Collections.ArrayList)htControls["__main_hsuit"]).Add(
			"diamonds");
			((System.Collections.ArrayList)htControls["__main_hsuit"]).Add(
			"spades");
			((System.Collections.ArrayList)htControls["__main_hsuit"]).Add(
			"spades");
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_carddeck_setupflush");
				return"";
			}
		}
		
		// __carddeck.playsound
		private string __carddeck_playsound(string var__carddeck_a) {
		string var__carddeck_b;
			 try {
			// Plays "pay" + var__carddeck_a + ".wav", then sleeps for that number times 1000 ms,
			// e.g. "3" plays pay3.wav and waits 3000 ms. A non-numeric value throws after the
			// sound has started, and the error goes to ShowError.
			this.Other.Sound(System.IO.Path.Combine(this.b4pdir, "pay" + var__carddeck_a + ".wav"));
			var__carddeck_b= (((var__carddeck_a=="")?0:double.Parse(var__carddeck_a) * (1000))).ToString();
			System.Threading.Thread.Sleep((int)((var__carddeck_b=="")?0:double.Parse(var__carddeck_b)));
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "_carddeck_playsound");
				return"";
			}
		}
		
		/// <summary>
		/// The four delegate types match the number of string arguments a sub takes; initialize
		/// uses del0 and del1.
		/// </summary>
		public delegate string del0();
		public delegate string del1(string a);
		public delegate string del2(string a,string b);
		public delegate string del3(string a,string b,string c);
		/// <summary>
		/// The en-US culture used to lowercase runtime control names in app_start.
		/// </summary>
		public static CultureInfo cul = new CultureInfo("en-US",false);
		/// <summary>
		/// One shared generator serves drawhand, cardreplace and randomcards.
		/// </summary>
		private Random rnd = new Random();
		public static double scaleX = 1.0;
		public static double scaleY = 1.0;
		public static bool autoScale = false;
		#region Variables

		/// <summary>
		/// Focus flags written by the card GotFocus handlers; _globals starts them all at "false".
		/// </summary>
		private string var__videopoker_card1f = "";
		private string var__videopoker_card2f = "";
		private string var__videopoker_card3f = "";
		private string var__videopoker_card4f = "";
		private string var__videopoker_card5f = "";
		private string var__main_test = "";
		/// <summary>
		/// Running total as a string, started at "0" by _globals and raised only in addscore.
		/// </summary>
		private string var__main_score = "";
		private string var__main_handwin = "";
		private string var__main_card = "";
		private string[] var__main_args;
		
		public b4p(string[] args)
		{
			// CEnhancedObject and Other are created first because later steps use them. Then the
			// directory and thread slots are set, subs and controls are registered, globals are
			// reset, the app is started and the message loop runs. An exception from any of these
			// shows a load error box instead of the game.
			try {	
			
			// Initializations
			CEnhancedObject = new CEnhancedObject(this);
			Other = new Other(this);
			dateFormat = "MM/dd/yyyy";
			timeFormat = "HH:mm";
			this.tdRunning = System.Threading.Thread.CurrentThread;
			// CodeBase is a URI, so the directory can start with a file prefix; e.g.
			// "file:\C:\Games" loses its first 6 characters and becomes "C:\Games".
			b4pdir = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
			cPPC="true";
			if (b4pdir.StartsWith(@"file:\") || b4pdir.StartsWith("file:/"))
			{
				b4pdir = b4pdir.Remove(0, b4pdir.StartsWith("file:/") ? 5 : 6);
				// On Windows CE cPPC stays "true"; it also stays "true" when no file prefix was
				// found.
				if (System.Environment.OSVersion.Platform != System.PlatformID.WinCE)
					cPPC="false";
			}
			Thread.SetData(Thread.GetNamedDataSlot("cPPC"), bool.Parse(cPPC));
			Thread.SetData(Thread.GetNamedDataSlot("optimized"), true);
			Thread.SetData(Thread.GetNamedDataSlot("b4p"), this);
			Thread.SetData(Thread.GetNamedDataSlot("version"), 6.900);

			var__main_args = args;
			
			initialize();
			this._globals();
			this.__main_app_start();
			if (shownForm != null)
				Application.Run(shownForm);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error loading program.\n" + ex.Message, "Basic4ppc", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}
		
		private string _globals() {
			var__videopoker_card1f = "false";
			var__videopoker_card2f = "false";
			var__videopoker_card3f = "false";
			var__videopoker_card4f = "false";
			var__videopoker_card5f = "false";
			var__main_test = "false";
			var__main_score = "0";
			var__main_handwin = "";
			var__main_card = "0";
			// A fresh array holds five nulls; app_start then sets each slot to "0", and the hold
			// checks treat null as "0" anyway.
			var__main_hold = new string[5];
			// Hand flags start false here and are cleared again by cleardeck before each new deal.
			var__carddeck_call= 0;
			var__carddeck_flush= false;
			var__carddeck_pair= false;
			var__carddeck_pair2= false;
			var__carddeck_threeofkind= false;
			var__carddeck_fourofkind= false;
			var__carddeck_strait= false;
			var__carddeck_fullhouse= false;
			var__carddeck_royal= false;
			var__carddeck_straitflush= false;
			return ""; }
		#endregion
		
		#region Controls
		
		private Dbasic.EnhancedControls.CEnhancedForm __videopoker_carddisplay;
		private Dbasic.EnhancedControls.CEnhancedButton __videopoker_play;
		private Dbasic.EnhancedControls.CEnhancedButton __videopoker_redeal;
		private Dbasic.EnhancedControls.CEnhancedTextBox __videopoker_card5;
		private Dbasic.EnhancedControls.CEnhancedTextBox __videopoker_card4;
		private Dbasic.EnhancedControls.CEnhancedTextBox __videopoker_card3;
		private Dbasic.EnhancedControls.CEnhancedTextBox __videopoker_card2;
		private Dbasic.EnhancedControls.CEnhancedTextBox __videopoker_card1;
		private Dbasic.EnhancedControls.CEnhancedTextBox __videopoker_scoretext;
		private Dbasic.EnhancedControls.CEnhancedForm __carddeck_form1;
		/// <summary>
		/// Scratch list for checkstrait, emptied at the start of each check.
		/// </summary>
		private System.Collections.ArrayList __carddeck_strait;
		/// <summary>
		/// Scratch list for checkmultiples: filled by addtomulti, marked with "0" while counting,
		/// and cleared afterwards.
		/// </summary>
		private System.Collections.ArrayList __carddeck_multi;
		private System.Collections.ArrayList __carddeck_random;
		/// <summary>
		/// Parallel deck lists: index i of card and index i of suit together make one card, so
		/// every removal must use the same index in both.
		/// </summary>
		private System.Collections.ArrayList __carddeck_card;
		private System.Collections.ArrayList __carddeck_suit;
		private hssNET.Sound __main_out;
		private System.HardKeys __main_hk;
		private System.Hardware __carddeck_hk;
		/// <summary>
		/// Per-position hold slots for the hand: "1" keeps the card on redraw, "0" or null lets it
		/// be replaced.
		/// </summary>
		private string[] var__main_hold;
		/// <summary>
		/// Set to 0 by cleardeck and to 1 after a redraw.
		/// </summary>
		private int var__carddeck_call;
		/// <summary>
		/// Hand flags set by the check subs and read by play and addscore; cleardeck resets them
		/// all.
		/// </summary>
		private bool var__carddeck_flush;
		private bool var__carddeck_pair;
		private bool var__carddeck_pair2;
		private bool var__carddeck_threeofkind;
		private bool var__carddeck_fourofkind;
		private bool var__carddeck_strait;
		private bool var__carddeck_fullhouse;
		private bool var__carddeck_royal;
		private bool var__carddeck_straitflush;
		
		private void initialize()
		{
			// Every sub is registered by name before any control exists. Calling initialize twice
			// on one instance would throw on the first duplicate Add.
			htSubs.Add("__carddeck_playsound", new del1(__carddeck_playsound));
			htSubs.Add("__carddeck_setupflush", new del0(__carddeck_setupflush));
			htSubs.Add("__carddeck_checkstraitflush", new del0(__carddeck_checkstraitflush));
			htSubs.Add("__carddeck_addscore", new del0(__carddeck_addscore));
			htSubs.Add("__carddeck_addtomulti", new del0(__carddeck_addtomulti));
			htSubs.Add("__carddeck_checkstrait", new del0(__carddeck_checkstrait));
			htSubs.Add("__carddeck_randomcards", new del0(__carddeck_randomcards));
			htSubs.Add("__carddeck_checkroyal", new del0(__carddeck_checkroyal));
			htSubs.Add("__carddeck_checkmultiples", new del0(__carddeck_checkmultiples));
			htSubs.Add("__carddeck_checkflush", new del0(__carddeck_checkflush));
			htSubs.Add("__carddeck_play", new del0(__carddeck_play));
			htSubs.Add("__carddeck_cardreplace", new del1(__carddeck_cardreplace));
			htSubs.Add("__carddeck_redraw", new del0(__carddeck_redraw));
			htSubs.Add("__carddeck_cleardeck", new del0(__carddeck_cleardeck));
			htSubs.Add("__carddeck_drawhand", new del0(__carddeck_drawhand));
			htSubs.Add("__carddeck_setupdeck", new del0(__carddeck_setupdeck));
			htSubs.Add("__main_soundplay", new del1(__main_soundplay));
			htSubs.Add("__main_closemainprogram", new del0(__main_closemainprogram));
			htSubs.Add("__main_noscore", new del0(__main_noscore));
			htSubs.Add("__main_scoreit", new del1(__main_scoreit));
			htSubs.Add("__main_hand", new del0(__main_hand));
			htSubs.Add("__main_showhand", new del0(__main_showhand));
			htSubs.Add("__main_startgame", new del0(__main_startgame));
			htSubs.Add("__main_launchform", new del0(__main_launchform));
			htSubs.Add("__main_directionsdisplay", new del0(__main_directionsdisplay));
			htSubs.Add("__main_directions", new del1(__main_directions));
			htSubs.Add("__main_intro", new del0(__main_intro));
			htSubs.Add("__main_hk_hardkeypressed", new del0(__main_hk_hardkeypressed));
			htSubs.Add("__main_app_start", new del0(__main_app_start));
			htSubs.Add("__videopoker_play_click", new del0(__videopoker_play_click));
			htSubs.Add("__videopoker_redeal_click", new del0(__videopoker_redeal_click));
			htSubs.Add("__videopoker_card1_gotfocus", new del0(__videopoker_card1_gotfocus));
			htSubs.Add("__videopoker_card2_gotfocus", new del0(__videopoker_card2_gotfocus));
			htSubs.Add("__videopoker_card3_gotfocus", new del0(__videopoker_card3_gotfocus));
			htSubs.Add("__videopoker_card4_gotfocus", new del0(__videopoker_card4_gotfocus));
			htSubs.Add("__videopoker_card5_gotfocus", new del0(__videopoker_card5_gotfocus));
			htSubs.Add("__videopoker_carddisplaysub", new del0(__videopoker_carddisplaysub));

			this.__videopoker_carddisplay = new Dbasic.EnhancedControls.CEnhancedForm(this);
			__videopoker_carddisplay.name = "__videopoker_carddisplay";
			__videopoker_carddisplay.Text = "Example Games Video Poker";
			__videopoker_carddisplay.BackColor = Color.FromArgb(-2302756);
			// Fills the form's drawing surface with its back colour at the form's current size.
			this.__videopoker_carddisplay.graphics.FillRectangle(new SolidBrush(this.__videopoker_carddisplay.BackColor), 0, 0, this.__videopoker_carddisplay.Width, this.__videopoker_carddisplay.Height);
			this.__videopoker_carddisplay.AddEvents();
			this.htControls["__videopoker_carddisplay"] = __videopoker_carddisplay;

			this.__videopoker_play = new Dbasic.EnhancedControls.CEnhancedButton(this);
			__videopoker_play.name = "__videopoker_play";
			__videopoker_play.Left = 165;
			__videopoker_play.Top = 165;
			__videopoker_play.Width = 75;
			__videopoker_play.Height = 23;
			__videopoker_play.Text = "Play";
			__videopoker_play.BackColor = Color.FromArgb(-2830136);
			__videopoker_play.ForeColor = Color.FromArgb(-16777216);
			__videopoker_play.Enabled = true;
			__videopoker_play.Visible = true;
			// A Font cannot be resized in place, so a new 9-point Font is built that keeps the
			// original name and style.
			__videopoker_play.Font = new Font(this.__videopoker_play.Font.Name, 9f, this.__videopoker_play.Font.Style);
			this.__videopoker_play.AddEvents();
			// The button becomes a child of the card display form and is also registered by name
			// in htControls.
			__videopoker_carddisplay.Controls.Add(this.__videopoker_play);
			this.htControls["__videopoker_play"] = __videopoker_play;

			this.__videopoker_redeal = new Dbasic.EnhancedControls.CEnhancedButton(this);
			__videopoker_redeal.name = "__videopoker_redeal";
			// Redeal sits at the left end of the same row as Play, at the same height of 165.
			__videopoker_redeal.Left = 0;
			__videopoker_redeal.Top = 165;
			__videopoker_redeal.Width = 75;
			__videopoker_redeal.Height = 23;
			__videopoker_redeal.Text = "Redeal";
			__videopoker_redeal.BackColor = Color.FromArgb(-2830136);
			__videopoker_redeal.ForeColor = Color.FromArgb(-16777216);
			__videopoker_redeal.Enabled = true;
			__videopoker_redeal.Visible = true;
			__videopoker_redeal.Font = new Font(this.__videopoker_redeal.Font.Name, 9f, this.__videopoker_redeal.Font.Style);
			this.__videopoker_redeal.AddEvents();
			__videopoker_carddisplay.Controls.Add(this.__videopoker_redeal);
			this.htControls["__videopoker_redeal"] = __videopoker_redeal;

			// The five card boxes share a left edge of 10 and are stacked 25 pixels apart, from
			// card 1 at top 25 to card 5 at top 125.
			this.__videopoker_card5 = new Dbasic.EnhancedControls.CEnhancedTextBox(this);
			__videopoker_card5.name = "__videopoker_card5";
			__videopoker_card5.Left = 10;
			__videopoker_card5.Top = 125;
			__videopoker_card5.Width = 210;
			__videopoker_card5.Text = "TextBox5";
			__videopoker_card5.BackColor = Color.FromArgb(-1);
			__videopoker_card5.ForeColor = Color.FromArgb(-16777216);
			__videopoker_card5.Enabled = true;
			__videopoker_card5.Visible = true;
			__videopoker_card5.Height = 21;
			__videopoker_card5.Font = new Font(this.__videopoker_card5.Font.Name, 9f, this.__videopoker_card5.Font.Style);
			__videopoker_card5.multiline = false; 
			this.__videopoker_card5.AddEvents();
			__videopoker_carddisplay.Controls.Add(this.__videopoker_card5);
			this.htControls["__videopoker_card5"] = __videopoker_card5;

			this.__videopoker_card4 = new Dbasic.EnhancedControls.CEnhancedTextBox(this);
			__videopoker_card4.name = "__videopoker_card4";
			__videopoker_card4.Left = 10;
			__videopoker_card4.Top = 100;
			__videopoker_card4.Width = 210;
			__videopoker_card4.Text = "TextBox4";
			__videopoker_card4.BackColor = Color.FromArgb(-1);
			__videopoker_card4.ForeColor = Color.FromArgb(-16777216);
			__videopoker_card4.Enabled = true;
			__videopoker_card4.Visible = true;
			__videopoker_card4.Height = 21;
			__videopoker_card4.Font = new Font(this.__videopoker_card4.Font.Name, 9f, this.__videopoker_card4.Font.Style);
			__videopoker_card4.multiline = false; 
			this.__videopoker_card4.AddEvents();
			__videopoker_carddisplay.Controls.Add(this.__videopoker_card4);
			this.htControls["__videopoker_card4"] = __videopoker_card4;

			this.__videopoker_card3 = new Dbasic.EnhancedControls.CEnhancedTextBox(this);
			__videopoker_card3.name = "__videopoker_card3";
			__videopoker_card3.Left = 10;
			__videopoker_card3.Top = 75;
			__videopoker_card3.Width = 210;
			__videopoker_card3.Text = "TextBox3";
			__videopoker_card3.BackColor = Color.FromArgb(-1);
			__videopoker_card3.ForeColor = Color.FromArgb(-16777216);
			__videopoker_card3.Enabled = true;
			__videopoker_card3.Visible = true;
			__videopoker_card3.Height = 21;
			__videopoker_card3.Font = new Font(this.__videopoker_card3.Font.Name, 9f, this.__videopoker_card3.Font.Style);
			__videopoker_card3.multiline = false; 
			this.__videopoker_card3.AddEvents();
			__videopoker_carddisplay.Controls.Add(this.__videopoker_card3);
			this.htControls["__videopoker_card3"] = __videopoker_card3;

			this.__videopoker_card2 = new Dbasic.EnhancedControls.CEnhancedTextBox(this);
			__videopoker_card2.name = "__videopoker_card2";
			__videopoker_card2.Left = 10;
			__videopoker_card2.Top = 50;
			__videopoker_card2.Width = 210;
			__videopoker_card2.Text = "TextBox2";
			__videopoker_card2.BackColor = Color.FromArgb(-1);
			__videopoker_card2.ForeColor = Color.FromArgb(-16777216);
			__videopoker_card2.Enabled = true;
			__videopoker_card2.Visible = true;
			__videopoker_card2.Height = 21;
			__videopoker_card2.Font = new Font(this.__videopoker_card2.Font.Name, 9f, this.__videopoker_card2.Font.Style);
			__videopoker_card2.multiline = false; 
			this.__videopoker_card2.AddEvents();
			__videopoker_carddisplay.Controls.Add(this.__videopoker_card2);
			this.htControls["__videopoker_card2"] = __videopoker_card2;

			this.__videopoker_card1 = new Dbasic.EnhancedControls.CEnhancedTextBox(this);
			__videopoker_card1.name = "__videopoker_card1";
			__videopoker_card1.Left = 10;
			__videopoker_card1.Top = 25;
			__videopoker_card1.Width = 210;
			__videopoker_card1.Text = "TextBox1";
			__videopoker_card1.BackColor = Color.FromArgb(-1);
			__videopoker_card1.ForeColor = Color.FromArgb(-16777216);
			__videopoker_card1.Enabled = true;
			__videopoker_card1.Visible = true;
			__videopoker_card1.Height = 21;
			__videopoker_card1.Font = new Font(this.__videopoker_card1.Font.Name, 9f, this.__videopoker_card1.Font.Style);
			__videopoker_card1.multiline = false; 
			this.__videopoker_card1.AddEvents();
			__videopoker_carddisplay.Controls.Add(this.__videopoker_card1);
			this.htControls["__videopoker_card1"] = __videopoker_card1;

			this.__videopoker_scoretext = new Dbasic.EnhancedControls.CEnhancedTextBox(this);
			__videopoker_scoretext.name = "__videopoker_scoretext";
			// The score box sits at the top right, above the card boxes.
			__videopoker_scoretext.Left = 160;
			__videopoker_scoretext.Top = 0;
			__videopoker_scoretext.Width = 80;
			__videopoker_scoretext.Text = "TextBox1";
			__videopoker_scoretext.BackColor = Color.FromArgb(-1);
			__videopoker_scoretext.ForeColor = Color.FromArgb(-16777216);
			__videopoker_scoretext.Enabled = true;
			__videopoker_scoretext.Visible = true;
			__videopoker_scoretext.Height = 21;
			__videopoker_scoretext.Font = new Font(this.__videopoker_scoretext.Font.Name, 9f, this.__videopoker_scoretext.Font.Style);
			__videopoker_scoretext.multiline = false; 
			this.__videopoker_scoretext.AddEvents();
			__videopoker_carddisplay.Controls.Add(this.__videopoker_scoretext);
			this.htControls["__videopoker_scoretext"] = __videopoker_scoretext;

			// A second form built the same way and registered as "__carddeck_form1"; no child
			// controls are added to it here.
			this.__carddeck_form1 = new Dbasic.EnhancedControls.CEnhancedForm(this);
			__carddeck_form1.name = "__carddeck_form1";
			__carddeck_form1.Text = "Form1";
			__carddeck_form1.BackColor = Color.FromArgb(-2894893);
			this.__carddeck_form1.graphics.FillRectangle(new SolidBrush(this.__carddeck_form1.BackColor), 0, 0, this.__carddeck_form1.Width, this.__carddeck_form1.Height);
			this.__carddeck_form1.AddEvents();
			this.htControls["__carddeck_form1"] = __carddeck_form1;

			// The deck and scratch lists are created here so setupdeck can append as soon as
			// app_start runs; registering them in htControls lets CloseProgram clear them with the
			// rest.
			this.__carddeck_strait = new System.Collections.ArrayList();
			this.htControls["__carddeck_strait"] = __carddeck_strait;

			this.__carddeck_multi = new System.Collections.ArrayList();
			this.htControls["__carddeck_multi"] = __carddeck_multi;

			this.__carddeck_random = new System.Collections.ArrayList();
			this.htControls["__carddeck_random"] = __carddeck_random;

			this.__carddeck_card = new System.Collections.ArrayList();
			this.htControls["__carddeck_card"] = __carddeck_card;

			this.__carddeck_suit = new System.Collections.ArrayList();
			this.htControls["__carddeck_suit"] = __carddeck_suit;

		}
		#endregion
	}
}
