/*
 * Keeps an in-memory catalogue of names mapped to descriptions, and lets the user browse, search,
 * add, edit and remove entries through the window. The dictionary is built once the window has
 * loaded and is the only thing the list box is filled from; GameList rebuilds the list from its
 * keys after every add, edit and remove. Selecting a list item fills the name and description
 * boxes through SelectionChanged. FindGame and the edit handler therefore update the detail view
 * by setting the selection, not by writing the boxes directly. Name checks go through IsExisting,
 * which trims and ignores case, and new or renamed entries are stored trimmed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace WpfApplication3
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Maps each listed name to its description; it stays null until the Loaded handler runs,
        /// and every handler below reads it.
        /// </summary>
        Dictionary<string, string> games;

        public MainWindow()
        {
            // The handler is attached before InitializeComponent but only runs once the window has
            // loaded, after the named controls such as ListBox exist and can be filled.
            this.Loaded += new RoutedEventHandler(MainWindow_Loaded);

            // Creates the controls declared in the markup, which every method below reads or
            // writes.
            InitializeComponent();
        }
        void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // A new dictionary is created each time Loaded runs, so the entries below replace
            // anything added earlier; Add throws ArgumentException on a duplicate key, so each
            // seeded name must differ exactly from the others.
            games = new Dictionary<string, string>();

            // Each description is stored exactly as built here and shown word for word in the
            // description box by ShowGameDetails.
            games.Add("Diablo III: Reaper of Souls",
                "When first making this list, we didn't even give any thought to Diablo III. Blizzard had lost its way, creating a ridiculous economy and removing the need to actually go looking for the best pieces of loot." +
                "Playing Diablo III just wasn't very satisfying. Then everything changed. The build up was massive, with systems being overhauled completely. And then the expansion threw in so many novel features that it became hard to remember why Diablo III was best avoided, helped by the fact that the troublesome Auction House was shut down. " +
                "It gained a new lease on life, and now you’d be loopy to not pick it up if you love your ARPG clickfests. And the new additions keep on arriving. There's now a whole new way to progress through the game, scoring unique rewards while competing against other players. New areas and adventures have been thrown into the mix, and seasons help keep the game relevant year-round. And all these additions came for free. Diablo III really is a classic from-zero-to-hero story.");


            games.Add("The Witcher 3: Wild Hunt", "The Witcher 3 takes all the moral ambiguity, challenging subjects like racism and bigotry " +
                                                  "and, of course, monster hunting from the previous games and puts them in a massive, mostly open world. " +
                                                  "The result is an extraordinary RPG that sets the standard for open world adventures.Every quest is an opportunity to not just learn more about the world, but to be drawn into it. " +
                                                  "A simple monster contract, directing series protagonist Geralt to slaughter a monster (there are many such quests, and for the first time it actually feels like we’re getting to see Geralt doing his actual job), can transform into " +
                                                  "an elaborate series of consequence laden stories that span several hours, closing and opening doors as it hurtles towards a usually satisfying conclusion. ");

            games.Add("Dark Souls", "Dark Souls is the masochist’s RPG. A cruel, relentless battle through a bleak, dead one – it’s a punishing bastard of a " +
                                    "game but infinitely rewarding. Every battle is a puzzle, demanding skill, good timing and an eye for enemy tells. It’s exhausting, because death is only ever a missed attack or a misreading of an opponent away. " +
                                    "But that makes every victory a hard-fought prize, bringing with it the potential for increased power, and progression to the next, even more challenging area. The freeform character development and " +
                                    "top notch enemy design, both in terms of their grotesque appearance and tricky mechanics, are worthy of high praise, but it’s the sense of accomplishment " +
                                    "- coming from surviving despite the odds - that makes Dark Souls worth hammering away at, despite constant failure. "); 


            games.Add("Fallout 4", "After over 30 hours of playtime and an equal number of levels I realized I had made no actual progress - the constant micromanagement that is the minuteman faction was holding me back from actually playing the game. " +
                                   "A new character and I left the minutemen trapped in their little hole and focusing on the main story, finally reached diamond city. a lot more fun was had as I steadily ignored all the junk I had previously obsessively collected, " +
                                   "and without it weighing me down (literally) I felt freed to actually explore and make progress without the constant need to return to 'home' near-hourly." +
                                   "The story was finished and I feel rather numb about it all, it had potential but I felt like too much an impotent puppet for it to be really made the most of."); 


            games.Add("StarCraft: Brood War", "Is the expansion pack for the award winning military science fiction, real-time strategy video game StarCraft. Released in 1998 for Windows and Mac OS," +
                                              " it was co-developed by Saffire and Blizzard Entertainment. The expansion pack introduced new campaigns, map tilesets, music, extra units for each race, and upgrade advancements." +
                                              "The campaigns continue the story fromwhere the original StarCraft ended,with the sequel StarCraft II: Wings of Liberty continuing from the conclusion of Brood War. The expansion was released in the United States on 30 November 1998.");

            games.Add("Final Fantasy", "Final Fantasy is a fantasy role-playing video game developed and published by Square in 1987. " +
                                       "It is the first game in Square's Final Fantasy series, created by Hironobu Sakaguchi.");


            games.Add("Final Fantasy XV", "Final Fantasy XV is an upcoming action role-playing video game being eveloped and published by Square Enix for the PlayStation 4 and Xbox One, and scheduled for a worldwide release on November 29, 2016.");


            games.Add("The Elder Scrolls V: Skyrim", "The Elder Scrolls V: Skyrim is an open world action role-playing video game developed by Bethesda Game Studios and published by Bethesda Softworks. " +
                                                     "It is the fifth installment in The Elder Scrolls series, following The Elder Scrolls IV: Oblivion.");

            games.Add("Tales of Phantasia", "Tales of Phantasia is a role-playing video game originally developed by Wolf Team as the first title in Namco's Tales series.");


            games.Add("Tales of Zestiria", "Tales of Zestiria is a Japanese role-playing game. It is the fifteenth main entry in the Tales series, developed by Bandai Namco Studios and tri-Crescendo, " +
                                           "and published by Bandai Namco Entertainment.The story follows Sorey, a young man blessed with powers by a mystical spirit race known as the Seraphim who act as " +
                                           "a stabilizing force in the land, as he travels to free the land of Glenwood from the threat of the Hellion, creatures spawned by negative emotions.");


            games.Add("Tales of Xillia 2", "Tales of Xillia 2 is a Japanese role-playing game for the PlayStation 3 released on November 1, 2012 in Japan." +
                                           " It is the fourteenth core product in the Tales series and was developed and published by Bandai Namco Games." +
                                           "The game takes place after Tales of Xillia and follows Ludger Will Kresnik; the Kresnik family has the ability to " +
                                           "infiltrate and destroy parallel dimensions. Since the spirit Origin is unable to support the abundance of souls, a famous company hires Ludger to destroy these dimensions to keep the world in balance.");

            games.Add("Tales of Xillia", "Tales of Xillia is a Japanese role-playing game for the PlayStation 3. It is the thirteenth core product of the Tales series" +
                                         " and is developed by Namco Tales Studio with Namco Bandai Games as the publisher.The game takes place in a fictional world called Rieze Maxia where humans and ethereal spirits live in " +
                                         "harmony. It follows Jude Mathis and Milla Maxwell who elude government officials after sabotaging a weapon of mass destruction known as the Lance of Kresnik.");


            games.Add("Tales of Graces", "Tales of Graces is a Japanese role-playing game released for the Wii on December 10, 2009 in Japan. The game is a core product of the Tales series and was developed by Namco Tales Studio." +
                                         "The game takes place in a world known as Ephinea and follows Asbel Lhant. During his childhood, Asbel befriends an amnesiac girl and witnesses her death. Seven years later, he is reunited with the girl who retains her amnesia.");

            games.Add("Tales of Hearts", "Tales of Hearts is a Japanese role-playing game released for the Nintendo DS in Japan and the PlayStation Vita worldwide. It is the eleventh main entry in the Tales series, developed by Namco Tales Studio and published by Bandai Namco Games." +
                                         "The game follows main protagonist Kor Meteor after he discovers a woman named Kohaku Hearts and her brother Hisui near his home town. When Kohaku is attacked by a mysterious antagonist named Incarose and infected by a monster called a xerom, Kor attempts to cure her using his Soma, an ancient weapon designed to fight xerom.");

            games.Add("Tales of the Abyss", "Tales of the Abyss is a role-playing video game developed by Namco Tales Studio as the eighth main title in their Tales series. " +
                                            "Its development team included director Yoshito Higuchi, producer Makoto Yoshizumi, and character artist Kōsuke Fujishima.Taking place in a fantasy world, the story focuses on Luke fon Fabre, a young swordsman whose pampered life " +
                                            "turns upside down when he unwittingly becomes the target of a military-religious organization known as the Order of Lorelei, who believe him to be the key to an ancient prophecy.");

            

            // Fills the list box from the seeded keys so the window opens showing every entry.
            GameList();
        }
        /// <summary>
        /// Rebuilds the list box from the dictionary keys. Clearing first keeps items from being
        /// listed twice, but it also drops the current selection, so a caller that wants an entry
        /// shown again must reselect it, as btnEdit_Click does through FindGame.
        /// </summary>
        public void GameList()
        {
            // Removing the selected item can raise SelectionChanged with nothing selected;
            // ShowGameDetails then receives null and leaves the boxes as they were.
            ListBox.Items.Clear();

            foreach (string key in games.Keys)
            {
                // The keys themselves become the list items, so SelectedItem is a key string that
                // the handlers use directly to index or remove from the dictionary.
                ListBox.Items.Add(key);
            }
        }
        /// <summary>
        /// Copies a name and its stored description into the edit boxes; a null or empty name, as
        /// passed when nothing is selected, leaves both boxes untouched.
        /// </summary>
        public void ShowGameDetails(string gameName)
        {
            if (!string.IsNullOrEmpty(gameName))
            {
                txtGameName.Text = gameName;
                // Indexing throws KeyNotFoundException if the name is not a key, so this relies on
                // gameName coming from the list, which GameList fills only from the dictionary keys.
                txtDescription.Text = games[gameName];
            }
        }
        /// <summary>
        /// Runs before an add or an edit and stops at the first empty box, showing one message and
        /// returning false, so a click shows at most one message.
        /// </summary>
        public bool ValidateEmptyInput()
        {

            // A name of only spaces counts as missing, since names are stored trimmed.
            if (string.IsNullOrWhiteSpace(txtGameName.Text))
            {
                // MsgBox comes from the Visual Basic runtime library and blocks until the user
                // closes it, so false is returned only after that.
                Microsoft.VisualBasic.Interaction.MsgBox("Game name is required!", Microsoft.VisualBasic.MsgBoxStyle.Critical);
                return false;
            }
            // The description only has to be non-empty, so a description made only of spaces
            // passes and is stored as typed.
            if (string.IsNullOrEmpty(txtDescription.Text))

            {
                Microsoft.VisualBasic.Interaction.MsgBox("The Game Description is required!", Microsoft.VisualBasic.MsgBoxStyle.Critical);
                return false;
            }
            else return true;
        }
        /// <summary>
        /// Used for duplicate checks on add and rename, and to confirm a search before FindGame
        /// runs. The name must not be null, because Trim is called on it; for example, "  foo "
        /// matches a key "Foo".
        /// </summary>
        public bool IsExisting(string name)
        {
            // The lookup trims the input and ignores case, but the dictionary itself uses the
            // default ordinal, case-sensitive comparer, so "Dark souls" counts as existing even
            // though games["Dark souls"] would throw.
            if (games.Keys.Contains(name.Trim(), StringComparer.OrdinalIgnoreCase)) return true;
            else
                return false;
        }
        /// <summary>
        /// Matches searchKey against the keys trimmed and ignoring case, as IsExisting compares.
        /// </summary>
        public string FindGame(string searchKey)
        {
            // The loop does not stop at a match, so if several keys matched ignoring case, the
            // last one found would end up selected.
            foreach (string g in games.Keys)
            {
                if (string.Equals(g, searchKey.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    // Dictionary keys are unique and this list is rebuilt from them, so IndexOf
                    // finds the entry; setting SelectedIndex raises SelectionChanged, which fills
                    // the name and description boxes. The return value is always null.
                    ListBox.SelectedIndex = ListBox.Items.IndexOf(g);
                }

            }
            return null;
        }
        /// <summary>
        /// Fires for user clicks and for selections set in code, which is how FindGame and the edit
        /// handler refresh the detail boxes; the as cast gives null when nothing is selected.
        /// </summary>
        void listBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ShowGameDetails(ListBox.SelectedItem as string);
        }
        /// <summary>
        /// IsExisting confirms a match first, so FindGame is only called when it will select
        /// something; otherwise a message reports that the name was not found and the list is left
        /// as it was.
        /// </summary>
        void btnFind_Click(object sender, RoutedEventArgs e)
        {
            if (IsExisting(txtSearch.Text))
                FindGame(txtSearch.Text);
            else
            {
                Microsoft.VisualBasic.Interaction.MsgBox("The Game you enter are not on the list.", Microsoft.VisualBasic.MsgBoxStyle.Question);
            }

        }
        /// <summary>
        /// Adds the typed name and description as a new entry when both boxes are filled and no key
        /// matches the name, ignoring case and surrounding spaces; for example, " Foo" is refused
        /// when "foo" already exists.
        /// </summary>
        void btnNew_Click(object sender, RoutedEventArgs e)
        {
            if (ValidateEmptyInput())
                if (!IsExisting(txtGameName.Text))
                {
                    // Stores the name trimmed, the form IsExisting compared.
                    games.Add(txtGameName.Text.Trim(), txtDescription.Text);
                    // The new entry appears in the rebuilt list but is not selected, because
                    // rebuilding clears the selection.
                    GameList();
                }
                else
                {
                    Microsoft.VisualBasic.Interaction.MsgBox("The game you enter are on the list.", Microsoft.VisualBasic.MsgBoxStyle.Critical);
                }
        }

        /// <summary>
        /// Applies the edit boxes to the selected entry. A rename to a name no other key has
        /// replaces the entry; an edit that keeps the name, ignoring case and surrounding spaces,
        /// only replaces the description. A rename onto another existing name is refused with a
        /// message.
        /// </summary>
        void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            if (ValidateEmptyInput())
            {
                // SelectedItem is null when nothing is selected; mapping that to an empty string
                // lets one IsNullOrEmpty check cover both cases.
                string selectedGame = ListBox.SelectedItem == null ? "" : ListBox.SelectedItem as string;

                if (!string.IsNullOrEmpty(selectedGame))
                {
                    // Requires the selected name to still be a key; if it is not, the click does
                    // nothing and shows no message.
                    if (IsExisting(selectedGame))
                    {
                        if (!string.Equals(selectedGame, txtGameName.Text.Trim(), StringComparison.OrdinalIgnoreCase) && IsExisting(txtGameName.Text))
                        {
                            // A rename onto a name that another entry already has is refused, and
                            // neither entry changes.
                            Microsoft.VisualBasic.Interaction.MsgBox("Game Name cannot be change.", Microsoft.VisualBasic.MsgBoxStyle.Critical);
                            return;
                        }
                        if (!string.Equals(selectedGame, txtGameName.Text.Trim(), StringComparison.OrdinalIgnoreCase) && !IsExisting(txtGameName.Text))
                        {
                            // A rename is done as a remove plus an add, because dictionary keys
                            // cannot be changed in place; the new key is trimmed like names added
                            // through btnNew_Click.
                            games.Remove(selectedGame);
                            games.Add(txtGameName.Text.Trim(), txtDescription.Text);
                        }
                        else
                        {
                            // The key stays exactly as stored, so the typed spelling is not
                            // applied here. For example, editing "Foo" with "foo " typed keeps the
                            // key "Foo", and FindGame still reselects it because it ignores case
                            // and spaces.
                            games[selectedGame] = txtDescription.Text;
                        }
                        // Rebuilding the list clears the selection, so FindGame is called
                        // afterwards to reselect the edited entry and refresh the detail boxes.
                        GameList();
                        FindGame(txtGameName.Text);

                    }
                }
                else
                {
                    Microsoft.VisualBasic.Interaction.MsgBox("Please select a Game to Edit", Microsoft.VisualBasic.MsgBoxStyle.Critical);
                }

            }
        }

        /// <summary>
        /// Deletes the selected entry and rebuilds the list; the edit boxes keep the removed
        /// entry's text, since the empty selection that follows leaves them unchanged.
        /// </summary>
        void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            // The cast gives null when nothing is selected, and IsNullOrEmpty treats that as no
            // selection, so the user is asked to pick an entry instead.
            if (string.IsNullOrEmpty((string)ListBox.SelectedItem))
                Microsoft.VisualBasic.Interaction.MsgBox("Please select a Game to remove", Microsoft.VisualBasic.MsgBoxStyle.Critical);
            else
            {
                games.Remove((string)ListBox.SelectedItem);
                GameList();
            }
        }
    }
}
