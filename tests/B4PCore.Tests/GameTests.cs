/*
 * Drives the card-game program end to end, as a player would. Run starts the program on an STA
 * thread and starts a 100 ms timer on that thread first. On each tick the timer picks the topmost
 * dialog and offers it to the current step, which returns true once it has acted. Steps come from
 * Answer, which clicks a dialog button, and OnTable, which posts an action to the card table. The
 * tests collect what they need through captured locals and assert on them after Run returns.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;

namespace B4PCore.Tests
{
	// Plays the game as a player does: the program runs on a thread of its own, and a timer made on that
	// thread answers its dialogs and acts on its card table, one step of a script at a time.
	public class GameTests
	{
		/// <summary>
		/// False means "not yet, try again on the next tick"; true moves the script on to the next
		/// step.
		/// </summary>
		delegate bool Step(b4p game, Form dialog);

		// Runs the program through the steps, failing when one waits 20 s in vain;
		// true when the program ended by itself, false when it was closed after them.
		static bool Run(params Step[] steps)
		{
			// These locals are shared: the timer writes them on the program thread, and the test
			// thread reads them while it waits.
			int done = 0;
			bool closed = false;
			string shown = "no dialog";
			// The 20 s limit counts from the last step done, so a long script passes as long as
			// each step follows the one before within 20 s.
			DateTime moved = DateTime.Now;
			Thread thread = new Thread(() =>
			{
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
				timer.Interval = 100;
				timer.Tick += (sender, e) =>
				{
					// The program object comes from the thread slot named "b4p" because new
					// b4p(...) below does not return while the program runs.
					b4p game = (b4p)Thread.GetData(Thread.GetNamedDataSlot("b4p"));
					// Program forms are CEnhancedForm, so this picks the last visible message box
					// or dialog owned by this thread.
					Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => !(f is CEnhancedForm) && f.Visible && !f.InvokeRequired);
					shown = dialog == null ? "no dialog" : "\"" + dialog.Text + "\"";
					// When the script is finished and no dialog shows, the main form is closed
					// just once; closed records that the test ended the program rather than the
					// program itself.
					if (done < steps.Length)
					{
						if (steps[done](game, dialog))
						{
							done++;
							moved = DateTime.Now;
						}
					}
					else if (dialog == null && game.mainForm != null && !closed)
					{
						closed = true;
						game.mainForm.Close();
					}
				};
				timer.Start();
				// The ticks fire only while the program pumps messages on this thread, and the
				// timer is disposed once the program ends.
				new b4p(new string[0]);
				timer.Dispose();
			});
			// Being a background thread, a program that never ends cannot keep the test process
			// alive.
			thread.IsBackground = true;
			// Windows Forms and its dialogs need a single-threaded apartment.
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			// The test thread polls every 500 ms and fails with the pending step number and the
			// caption of the dialog on screen.
			while (!thread.Join(500))
				Assert.True(DateTime.Now - moved < TimeSpan.FromSeconds(20), "the program stopped before step " + done + " on " + shown);
			// The script must have run through all its steps even when the program ended by
			// itself.
			Assert.Equal(steps.Length, done);
			return !closed;
		}

		// Answers the dialog of this caption with this button, after look has read what it needs.
		static Step Answer(string caption, string button, Action<b4p, Form> look = null)
		{
			return (game, dialog) =>
			{
				// The caption must match exactly; any other dialog is left for a later tick.
				if (dialog == null || dialog.Text != caption)
					return false;
				// look runs before the click because the click closes the dialog.
				look?.Invoke(game, dialog);
				// First throws if the dialog has no button with this text.
				dialog.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
				return true;
			};
		}

		// Acts on the card table once it shows; posted, so that a dialog that the act opens does not stop the timer.
		static Step OnTable(Action<b4p> act)
		{
			return (game, dialog) =>
			{
				// Waits until no dialog is open and the card table is visible.
				if (dialog != null || game.mainForm == null || !game.mainForm.Visible)
					return false;
				game.mainForm.BeginInvoke(act, game);
				return true;
			};
		}

		// The text of a Mono MessageBox, which draws it rather than holding it in a control.
		static string Message(Form dialog)
		{
			// Reads a private field by reflection; on another MessageBox type GetField returns
			// null, and the call throws.
			return (string)dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
		}

		static Control Part(b4p game, string name)
		{
			// The key is "__" + module + "_" + name, the form GetControlStringOrRef builds for
			// "videopoker.card1".
			return (Control)game.htControls["__videopoker_" + name];
		}

		static string[] Cards(b4p game)
		{
			// Returns the texts of card1 to card5, in order.
			return Enumerable.Range(1, 5).Select(i => Part(game, "card" + i).Text).ToArray();
		}

		static void Click(b4p game, string button)
		{
			((Button)Part(game, button)).PerformClick();
		}

		// A key pressed on the card table, as the hardware keys see it.
		static void Key(b4p game, Keys key)
		{
			// Calling the protected OnKeyDown raises the form's KeyDown, which the HardKeys object
			// listens to.
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(game.mainForm, new object[] { new KeyEventArgs(key) });
		}

		// Puts a hand such as "10 Clubs" in the program's hand lists.
		static void Hand(b4p game, params string[] cards)
		{
			// The hand is held as two parallel lists, one of values and one of suits.
			ArrayList hcard = (ArrayList)game.htControls["__main_hcard"];
			ArrayList hsuit = (ArrayList)game.htControls["__main_hsuit"];
			hcard.Clear();
			hsuit.Clear();
			foreach (string card in cards)
			{
				// "10 Clubs" splits into "10" and "Clubs"; a card without a space throws.
				hcard.Add(card.Split(' ')[0]);
				hsuit.Add(card.Split(' ')[1]);
			}
		}

		// Plays the program's own fixed hand, four of a kind (setupflush).
		static void PlayTheFixedHand(b4p game)
		{
			// Called with no cards, Hand empties both lists before setupflush runs directly
			// through htSubs.
			Hand(game);
			((b4p.del0)game.htSubs["__carddeck_setupflush"])();
			Click(game, "play");
		}

		[Fact]
		public void WelcomeNoDealsFiveDifferentCardsWithTheScoreAtZero()
		{
			string[] cards = null;
			string score = null;
			bool redeal = false, play = true;
			Run(Answer("Welcome", "No"), OnTable(game =>
			{
				cards = Cards(game);
				score = Part(game, "scoretext").Text;
				redeal = Part(game, "redeal").Visible;
				play = Part(game, "play").Visible;
			}));
			// Five distinct cards named like "Queen of Spades".
			Assert.Equal(5, cards.Distinct().Count());
			Assert.All(cards, card => Assert.Matches("^(Ace|[2-9]|10|Jack|Queen|King) of (Hearts|Diamonds|Clubs|Spades)$", card));
			Assert.Equal("0", score);
			Assert.True(redeal);
			Assert.False(play);
		}

		[Fact]
		public void DirectionsYesOpensTheCardTable()
		{
			bool table = false;
			Run(Answer("Welcome", "Yes"), Answer("Directions", "Yes"), OnTable(game => table = true));
			Assert.True(table);
		}

		[Fact]
		public void DirectionsNoEndsTheProgramWithNoTable()
		{
			b4p played = null;
			// True means the program ended by itself; look saves the game before No is clicked, so
			// a null main form shows the table never opened.
			Assert.True(Run(Answer("Welcome", "Yes"), Answer("Directions", "No", (game, dialog) => played = game)));
			Assert.Null(played.mainForm);
		}

		[Fact]
		public void EnterHoldsTheSelectedCardThroughRedealAndEnterAgainReleasesIt()
		{
			string[] before = null, after = null;
			Run(Answer("Welcome", "No"),
				OnTable(game => Part(game, "card1").Focus()),
				OnTable(game => Key(game, Keys.Enter)),
				OnTable(game => Part(game, "card2").Focus()),
				OnTable(game => { Key(game, Keys.Enter); Key(game, Keys.Enter); }),
				OnTable(game => { before = Cards(game); Click(game, "redeal"); after = Cards(game); }));
			// One Enter holds card1, while two Enters on card2 hold and then release it, so cards
			// 2 to 5 are replaced.
			Assert.Equal(before[0], after[0]);
			Assert.All(Enumerable.Range(1, 4), i => Assert.NotEqual(before[i], after[i]));
		}

		[Fact]
		public void RedealReplacesTheCardsNotHeldAndSwapsRedealForPlay()
		{
			string[] before = null, after = null;
			bool redeal = true, play = false;
			Run(Answer("Welcome", "No"), OnTable(game =>
			{
				before = Cards(game);
				Click(game, "redeal");
				after = Cards(game);
				redeal = Part(game, "redeal").Visible;
				play = Part(game, "play").Visible;
			}));
			Assert.Equal(5, after.Distinct().Count());
			// Nothing was held, so every card of the new deal is new.
			Assert.Empty(after.Intersect(before));
			Assert.False(redeal);
			Assert.True(play);
		}

		[Fact]
		public void PlayAddsThePointsToTheScoreAndNoThereEndsTheProgram()
		{
			string score = null;
			Assert.True(Run(Answer("Welcome", "No"),
				OnTable(game => Click(game, "redeal")),
				OnTable(PlayTheFixedHand),
				Answer("Play Again", "No", (game, dialog) => score = Part(game, "scoretext").Text)));
			// 500 is the four-of-a-kind score in the table of the next-but-one test.
			Assert.Equal("500", score);
		}

		[Fact]
		public void PlayAgainYesDealsANewHandAndKeepsTheScore()
		{
			string[] cards = null;
			string score = null;
			bool redeal = false;
			Run(Answer("Welcome", "No"),
				OnTable(game => Click(game, "redeal")),
				OnTable(PlayTheFixedHand),
				Answer("Play Again", "Yes"),
				OnTable(game => { cards = Cards(game); score = Part(game, "scoretext").Text; redeal = Part(game, "redeal").Visible; }));
			Assert.Equal(5, cards.Distinct().Count());
			// The check is case-sensitive, so it rejects only names that end in a lower-case suit.
			Assert.DoesNotContain(cards, card => card.EndsWith("hearts") || card.EndsWith("clubs") || card.EndsWith("diamonds") || card.EndsWith("spades"));
			Assert.Equal("500", score);
			Assert.True(redeal);
		}

		[Fact]
		public void EachHandScoresItsPointsAndAHandWithNothingScoresNone()
		{
			object[][] hands =
			{
				new object[] { 10, "5 Hearts", "5 Clubs", "9 Diamonds", "Jack Spades", "2 Hearts" },
				new object[] { 25, "5 Hearts", "5 Clubs", "9 Diamonds", "9 Spades", "King Hearts" },
				new object[] { 40, "7 Hearts", "7 Clubs", "7 Diamonds", "2 Spades", "King Hearts" },
				new object[] { 100, "7 Hearts", "8 Clubs", "9 Diamonds", "10 Spades", "Jack Hearts" },
				new object[] { 100, "10 Hearts", "Jack Clubs", "Queen Diamonds", "King Spades", "Ace Hearts" },
				new object[] { 150, "2 Hearts", "5 Hearts", "9 Hearts", "Jack Hearts", "King Hearts" },
				new object[] { 300, "3 Hearts", "3 Clubs", "3 Diamonds", "8 Spades", "8 Hearts" },
				new object[] { 450, "5 Clubs", "6 Clubs", "7 Clubs", "8 Clubs", "9 Clubs" },
				new object[] { 500, "2 Hearts", "2 Clubs", "2 Diamonds", "2 Spades", "3 Hearts" },
				new object[] { 1000, "10 Spades", "Jack Spades", "Queen Spades", "King Spades", "Ace Spades" },
				new object[] { 0, "2 Hearts", "5 Clubs", "9 Diamonds", "Jack Spades", "King Hearts" },
			};
			// scores[0] stays 0, and scores[i] holds the total after hand i, so the differences
			// give each hand's points: totals of 10 and then 35 give 25 for the second hand.
			int[] scores = new int[hands.Length + 1];
			Step[] steps = new Step[] { Answer("Welcome", "No") };
			for (int i = 0; i < hands.Length; i++)
			{
				object[] hand = hands[i];
				// A copy is made on each pass so that each lambda captures its own index, not the
				// loop variable.
				int after = i + 1;
				steps = steps.Concat(new Step[]
				{
					OnTable(game => Click(game, "redeal")),
					OnTable(game => { Hand(game, hand.Skip(1).Cast<string>().ToArray()); Click(game, "play"); }),
					Answer((int)hand[0] == 0 ? "No Score" : "Play Again", "Yes", (game, dialog) => scores[after] = int.Parse(Part(game, "scoretext").Text)),
				}).ToArray();
			}
			Run(steps);
			Assert.Equal(hands.Select(hand => (int)hand[0]), Enumerable.Range(1, hands.Length).Select(i => scores[i] - scores[i - 1]));
		}

		[Fact]
		public void AFailingSubShowsTheErrorAndNoEndsTheProgram()
		{
			string message = null;
			Assert.True(Run(Answer("Welcome", "No"),
				OnTable(game => { Hand(game, "2 Hearts", "5 Clubs", "9 Diamonds", "Jack Spades"); Click(game, "redeal"); }),
				Answer("Basic4ppc", "No", (game, dialog) => message = Message(dialog))));
			Assert.StartsWith("An error occurred on sub _main_showhand.", message);
		}

		[Fact]
		public void AnotherKeyOrEnterWithNoCardSelectedHoldsNothing()
		{
			string[] before = null, after = null;
			Run(Answer("Welcome", "No"),
				OnTable(game => Key(game, Keys.Enter)),
				OnTable(game => Part(game, "card1").Focus()),
				OnTable(game => { Key(game, Keys.A); before = Cards(game); Click(game, "redeal"); after = Cards(game); }));
			// Enter with no card focused, and A on a focused card, both hold nothing, so all five
			// cards are replaced.
			Assert.Empty(after.Intersect(before));
		}
	}
}
