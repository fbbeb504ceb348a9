/*
 * Builds, in one constructor, a fixed in-memory table of interface text for eight languages, so
 * the rest of the game can fetch any label by a language slot and a position rather than by a key.
 * Each slot of the lang array holds one GameLang value whose ten string arrays group text by
 * screen or window, and a given position has the same meaning in every language. Nothing is loaded
 * from disk or chosen at runtime here. A caller constructs the object once and then reads
 * lang[language].array[position]. Because lookups depend only on positions, the slot order and the
 * array lengths must stay in step across all eight blocks.
 */
using UnityEngine;

/// <summary>
/// A plain class rather than a Unity component, so it is created with new instead of being attached
/// to a scene object. Each instance allocates and fills its own complete copy of every language's
/// text.
/// </summary>
public class GameLocal
{
    /// <summary>
    /// Holds one language's text. As a struct, each element of lang is stored inline in the array,
    /// and the constructor can assign lang[i].field directly because an array element is a
    /// variable. The same pattern on a struct returned from a property or a List indexer would not
    /// compile, so changing lang's container type would mean rewriting every assignment below.
    /// </summary>
    public struct GameLang
    {
        /// <summary>
        /// Main menu text in ten slots: the title at 0, five short menu labels at 1 to 5, the help
        /// body at 6, a second scores label at 7, the credits text at 8 and a further help label at
        /// 9.
        /// </summary>
        public string[] mainMenu;

        /// <summary>
        /// In-game bar text in eleven slots. Positions 1 to 5 name the same things as the window
        /// arrays below, in the same order: boats, rods, lures, scores and statistics. Positions 9
        /// and 10 label a total and a distance.
        /// </summary>
        public string[] gameUI;
        /// <summary>
        /// Each window array holds its window's title at position 0 and has a fixed length that
        /// every language repeats: eight for boats and rods, six for lures, two for scores, ten for
        /// statistics, six for submit, seven for buy and two for fish info.
        /// </summary>
        public string[] winBoats;
        public string[] winRods;
        public string[] winLures;
        /// <summary>
        /// Has only two entries in every language, so reading index 2 or higher always throws.
        /// </summary>
        public string[] winScores;
        public string[] winStats;
        public string[] winSubmit;
        public string[] winBuy;        
        /// <summary>
        /// Two short labels only: weight at 0 and cost at 1.
        /// </summary>
        public string[] fishInfo;
    }
    /// <summary>
    /// Indexed by language slot 0 to 7, in the order the blocks below fill them. Any other index
    /// throws IndexOutOfRangeException rather than falling back to English. The field is public and
    /// writable, so another class can replace a language's arrays after construction.
    /// </summary>
    public GameLang[] lang;
    /// <summary>
    /// Fills every slot eagerly: eight languages times ten arrays, each sized to the count it needs
    /// and then filled position by position. No slot is left null, so a reader that stays within
    /// the lengths never meets missing text. Adding a language means enlarging the array on the
    /// next line and copying a whole block. Adding a label means growing the same array, at the
    /// same position, in all eight blocks.
    /// </summary>
    public GameLocal()
    {
        // Creates eight default GameLang values whose arrays are all null. Each field becomes
        // usable only after its matching new string[n] line below, so reading a field before its
        // block has run gives null and indexing it throws.
        lang = new GameLang[8];
		
		// english
		
        lang[0].mainMenu = new string[10];
        // Position 0 of mainMenu holds the game's title, and each language gives its own rendering
        // of it.
        lang[0].mainMenu [0] = "Azure sea fishing";
        lang[0].mainMenu [1] = "Play";
        lang[0].mainMenu [2] = "Scores";
        lang[0].mainMenu [3] = "Help";
        lang[0].mainMenu [4] = "About";
        lang[0].mainMenu [5] = "More games";
        // Builds the help body from several literal pieces joined with +. Each "\n" piece starts a
        // new line wherever the text is shown, so the English text appears as six lines: a
        // heading, then controls, setup, radar, casting and a pointer to more help. The third
        // piece begins with a space, which stays at the start of that line.
        lang[0].mainMenu [6] = "How to play." +
            "\n" +
            "To control the boat, use the cursor keys. " +
            "\n" +
            " For fishing, select the rod, the bait, the location where you want to catch the fish." +
            "\n" +
            "For navigation and detection of fish use the radar." +
            "\n" +
            "In the places where will be fish move the cursor to throw the bait and wait for the fish to bite. " +
            "\n" +
            "If you want to learn how to catch more fish, how to buy anything and how to become the best in the game 'Azure sea fishing' see additional help.";
        // Holds the same words as winScores[1] in this block, but it is a separate entry, so
        // either one can be changed without affecting the other.
        lang[0].mainMenu [7] = "All scores";
        // Credits text. A doubled "\n\n" leaves an empty line between groups, while a single break
        // keeps each heading directly above the line that follows it.
        lang[0].mainMenu [8] = "Developed by:" +
            "\n" +
            "Seltavio Games" +
            "\n\n" +
             "Contact Us:" +
            "\n" +
            "support@seagames.example" +
            "\n\n" +
            "www.seagames.example";
        // Last of the ten mainMenu slots. Writing mainMenu[10] would throw, because the array was
        // sized to exactly ten.
        lang[0].mainMenu [9] = "Additional help";
        
        // Sized to eleven so that positions 9 and 10 exist. Every language must allocate the same
        // size, or lookups at those positions fail only while that language is active.
        lang[0].gameUI = new string[11];
        lang[0].gameUI [0] = "Menu";
        lang[0].gameUI [1] = "Boats";
        lang[0].gameUI [2] = "Rods";
        lang[0].gameUI [3] = "Lures";
        lang[0].gameUI [4] = "Scores";
        lang[0].gameUI [5] = "Statistics";
        lang[0].gameUI [6] = "More games";
        lang[0].gameUI [7] = "Exit";
        // The same symbol string sits at this position in all eight languages, so it reads the
        // same whichever language slot is chosen.
        lang[0].gameUI [8] = "__^__";
        // Same words as winBuy[1] in this block, yet stored separately, so an edit to one does not
        // reach the other.
        lang[0].gameUI[9] = "Total cost";
        lang[0].gameUI[10] = "Distance";

        // Boat window layout: title at 0, two section headings at 1 and 2, two stat labels at 3
        // and 4, price at 5, and two click prompts at 6 and 7 that differ only in select versus
        // buy.
        lang[0].winBoats = new string[8];
        lang[0].winBoats [0] = "Boats";
        lang[0].winBoats [1] = "Description";
        lang[0].winBoats [2] = "Specification";
        lang[0].winBoats [3] = "Boat speed";
        lang[0].winBoats [4] = "Boat weight";
        lang[0].winBoats [5] = "Price";
        lang[0].winBoats [6] = "Click to select";
        lang[0].winBoats [7] = "Click to buy";

        // Mirrors winBoats position for position, except that the stat labels at 3 and 4 name rod
        // properties. Code that draws either window can therefore use the same indices for
        // headings, price and prompts.
        lang[0].winRods = new string[8];
        lang[0].winRods [0] = "Rods";
        lang[0].winRods [1] = "Description";
        lang[0].winRods [2] = "Specification";
        lang[0].winRods [3] = "Rod power";
        lang[0].winRods [4] = "Max tension";
        lang[0].winRods [5] = "Price";
        lang[0].winRods [6] = "Click to select";
        lang[0].winRods [7] = "Click to buy";

        // The lure window has no specification heading and only one descriptive label after the
        // description heading. Price therefore sits at 3 and the select and buy prompts at 4 and
        // 5, two positions earlier than in winBoats and winRods.
        lang[0].winLures = new string[6];
        lang[0].winLures [0] = "Lures";
        lang[0].winLures [1] = "Description";
        lang[0].winLures [2] = "For fishing";
        lang[0].winLures [3] = "Price";
        lang[0].winLures [4] = "Click to select";
        lang[0].winLures [5] = "Click to buy";

        // Only two entries: the window title and a label for the full score list.
        lang[0].winScores = new string[2];
        lang[0].winScores [0] = "Scores";
        lang[0].winScores [1] = "All scores";

        // Ten labels: title at 0, a no-data message at 1, a submit prompt at 2, a description
        // heading at 3, labels for the current fish at 4 and 5, session totals at 6 to 8, and a
        // cost label at 9.
        lang[0].winStats = new string[10];
        lang[0].winStats [0] = "Stats";
        lang[0].winStats [1] = "No stats in current time";
        lang[0].winStats [2] = "Click to submit stat";
        lang[0].winStats [3] = "Description";
        lang[0].winStats [4] = "Current fish";
        lang[0].winStats [5] = "Fish weight";
        lang[0].winStats [6] = "Session fishes";
        lang[0].winStats [7] = "Session weight";
        lang[0].winStats [8] = "Session cost";
        lang[0].winStats [9] = "Cost";

        // Score submission text: title at 0, field labels at 1 and 2, placeholder text at 3, and
        // two button labels at 4 and 5. Slots 0 and 5 hold the same word in every language but
        // remain separate entries.
        lang[0].winSubmit = new string[6];
        lang[0].winSubmit [0] = "Submit";
        lang[0].winSubmit [1] = "Player name";
        lang[0].winSubmit [2] = "Total weight";
        lang[0].winSubmit [3] = "Enter name...";
        lang[0].winSubmit [4] = "Cancel";
        lang[0].winSubmit [5] = "Submit";

        // Purchase dialog text in seven entries. Slot 3 is a notice about getting the item by
        // viewing an ad, and slot 4 is the label that goes with it. Slots 0 and 6 repeat the same
        // word in every language.
        lang[0].winBuy = new string[7];
        lang[0].winBuy [0] = "Buy";
        lang[0].winBuy [1] = "Total cost";
        lang[0].winBuy [2] = "Price";
        lang[0].winBuy [3] = "You get it from view ad !!!";
        lang[0].winBuy [4] = "Get it";
        lang[0].winBuy [5] = "Cancel";
        lang[0].winBuy [6] = "Buy";
        
        // Lowercase in this block. Other blocks vary in capitalisation, so code that shows these
        // labels shows whatever case the language uses.
        lang[0].fishInfo = new string[2];
        lang[0].fishInfo [0] = "weight";
        lang[0].fishInfo [1] = "cost";

		// deutsch
		
		lang[1].mainMenu = new string[10];
        // Repeats the English layout slot for slot; only the text changes. An index that works
        // against lang[0] reads the matching German label from lang[1].
        lang[1].mainMenu [0] = "Angeln am azurblauen Meer";
        lang[1].mainMenu [1] = "Start";
        lang[1].mainMenu [2] = "Highscore";
        lang[1].mainMenu [3] = "Hilfe";
        lang[1].mainMenu [4] = "Über";
        lang[1].mainMenu [5] = "Mehr Spiele";
        // This help body has only two line breaks, one after the heading and one before the last
        // sentence. The middle sentences therefore run together as a single paragraph that the
        // display has to wrap.
        lang[1].mainMenu [6] = "Wie zu spielen." +
            "\n" +
            "Um das Boot zu Steuern, verwenden Sie die cursor-Tasten. " +
            "Für die Fischerei, wählen Sie die Rute, den Köder, den Speicherort, wo Sie möchten, den Fisch zu fangen. " +
            "Für die navigation und Erkennung von Fisch-verwenden Sie das radar. " +
            "In den Orten, wo werden Fisch-bewegen Sie den cursor, werfen Sie den Köder und warten, bis die Fische beißen. " +
            "\n" +
            "Wenn Sie erfahren möchten, wie Sie mehr Fische fangen, wie man alles kaufen, und wie Sie der beste in dem Spiel 'Azure sea fishing' finden Sie weitere Hilfe.";
        lang[1].mainMenu [7] = "Alle Punkte";
        // Uses the same break pattern as the English credits, so the groups sit on the same lines
        // whichever language is active.
        lang[1].mainMenu [8] = "Entwickelt von: " +
            "\n" +
            "Seltavio Games" +
            "\n\n" +
            "Kontaktieren Sie Uns:" +
            "\n" +
            "support@seagames.example" +
            "\n\n" +
            "www.seagames.example";
        lang[1].mainMenu [9] = "Zusätzliche Hilfe";
        
        // Keeps eleven entries, as in every block. A shorter array here would fail only when
        // German is selected, which testing in another language would not reveal.
        lang[1].gameUI = new string[11];
        lang[1].gameUI [0] = "Menü";
        lang[1].gameUI [1] = "Boote";
        lang[1].gameUI [2] = "Stangen";
        lang[1].gameUI [3] = "Köder";
        lang[1].gameUI [4] = "Highscore";
        lang[1].gameUI [5] = "Statistik";
        lang[1].gameUI [6] = "Mehr Spiele";
        lang[1].gameUI [7] = "Beenden";
        // Kept identical to lang[0].gameUI[8].
        lang[1].gameUI [8] = "__^__";
        lang[1].gameUI[9] = "Gesamtkosten";
        lang[1].gameUI[10] = "Entfernung";

        lang[1].winBoats = new string[8];
        lang[1].winBoats [0] = "Boote";
        lang[1].winBoats [1] = "Beschreibung";
        lang[1].winBoats [2] = "Spezifikation";
        lang[1].winBoats [3] = "Boot Speed";
        lang[1].winBoats [4] = "Boot Gewicht";
        lang[1].winBoats [5] = "Preis";
        lang[1].winBoats [6] = "Klicken Sie auf auswählen";
        lang[1].winBoats [7] = "Klicken Sie auf kaufen";

        lang[1].winRods = new string[8];
        lang[1].winRods [0] = "Stangen";
        lang[1].winRods [1] = "Beschreibung";
        lang[1].winRods [2] = "Spezifikation";
        lang[1].winRods [3] = "Rod power";
        lang[1].winRods [4] = "Max Spannung";
        lang[1].winRods [5] = "Preis";
        lang[1].winRods [6] = "Klicken Sie auf auswählen";
        lang[1].winRods [7] = "Klicken Sie auf kaufen";

        lang[1].winLures = new string[6];
        lang[1].winLures [0] = "Köder";
        lang[1].winLures [1] = "Beschreibung";
        lang[1].winLures [2] = "Für Fische";
        lang[1].winLures [3] = "Preis";
        lang[1].winLures [4] = "Klicken Sie auf auswählen";
        lang[1].winLures [5] = "Klicken Sie auf kaufen";

        lang[1].winScores = new string[2];
        lang[1].winScores [0] = "Highscore";
        lang[1].winScores [1] = "Alle Punkte";

        lang[1].winStats = new string[10];
        lang[1].winStats [0] = "Statistik";
        lang[1].winStats [1] = "Keine Statistiken in der jetzigen Zeit";
        lang[1].winStats [2] = "Klicken Sie auf Einreichen stat";
        lang[1].winStats [3] = "Beschreibung";
        lang[1].winStats [4] = "Fisch";
        lang[1].winStats [5] = "Gewicht des Fisches";
        lang[1].winStats [6] = "Nur Fische";
        lang[1].winStats [7] = "Gesamtgewicht";
        lang[1].winStats [8] = "Verdient pro Spiel";
        lang[1].winStats [9] = "Erlös";

        lang[1].winSubmit = new string[6];
        lang[1].winSubmit [0] = "Senden";
        lang[1].winSubmit [1] = "Benutzername";
        lang[1].winSubmit [2] = "Gesamtgewicht";
        lang[1].winSubmit [3] = "Geben Sie den Namen...";
        lang[1].winSubmit [4] = "Abbrechen";
        lang[1].winSubmit [5] = "Senden";

        lang[1].winBuy = new string[7];
        lang[1].winBuy [0] = "Kaufen";
        lang[1].winBuy [1] = "Gesamtkosten";
        lang[1].winBuy [2] = "Preis";
        lang[1].winBuy [3] = "Sie bekommen es aus der Sicht ad !!!";
        lang[1].winBuy [4] = "Zu bekommen ist";
        lang[1].winBuy [5] = "Abbrechen";
        lang[1].winBuy [6] = "Kaufen";
        
        lang[1].fishInfo = new string[2];
        lang[1].fishInfo [0] = "Gewicht";
        lang[1].fishInfo [1] = "Preis";
					
		
		//chinese
		
		lang[2].mainMenu = new string[10];
        // Same array sizes and positions as the English block; only the text differs.
        lang[2].mainMenu [0] = "蔚蓝的大海钓鱼";
        lang[2].mainMenu [1] = "玩";
        lang[2].mainMenu [2] = "分数";
        lang[2].mainMenu [3] = "帮助";
        lang[2].mainMenu [4] = "关于";
        lang[2].mainMenu [5] = "更多的游戏";
        // A doubled break follows the heading, and no breaks separate the later sentences. The
        // text therefore shows a heading, a blank line and one running paragraph.
        lang[2].mainMenu [6] = "怎么玩" +
            "\n\n" +
            " 控制该船，使用光标键。 " +
            
            "钓鱼、选择杆钓饵，位置在那里你想要的鱼。 " +
            
            "用于导航和检测的鱼使用雷达。 " +
            
            "在地方，那里的鱼-光标移动时，你把鱼饵，并等待的鱼咬的。 " +
            
            "如果你想学习如何捕捉更多的鱼，怎么买什么以及如何成为最好的游戏中的 '蔚蓝的大海钓鱼' " +
            "看到额外的帮助。";
        lang[2].mainMenu [7] = "所有的分数";
        lang[2].mainMenu [8] = "开发：" +
            "\n" +
            "Seltavio Games" +
            "\n\n" +
            "联系我们：" +
            "\n" +
            "support@seagames.example" +
            "\n\n" +
            "www.seagames.example";
        lang[2].mainMenu [9] = "额外的帮助";
        
        lang[2].gameUI = new string[11];
        lang[2].gameUI [0] = "菜单";
        lang[2].gameUI [1] = "船";
        lang[2].gameUI [2] = "棒";
        lang[2].gameUI [3] = "诱饵";
        lang[2].gameUI [4] = "分数";
        lang[2].gameUI [5] = "统计数据";
        lang[2].gameUI [6] = "更多的游戏";
        lang[2].gameUI [7] = "退出";
        lang[2].gameUI [8] = "__^__";
        // Same text as winBuy[1] in this block.
        lang[2].gameUI[9] = "总费用";
        lang[2].gameUI[10] = "距离";

        lang[2].winBoats = new string[8];
        lang[2].winBoats [0] = "船" ;
        lang[2].winBoats [1] = "描述";
        lang[2].winBoats [2] = "说明书";
        lang[2].winBoats [3] = "船速";
        lang[2].winBoats [4] = "重量";
        lang[2].winBoats [5] = "价格";
        lang[2].winBoats [6] = "点击选择";
        lang[2].winBoats [7] = "点击买";

        lang[2].winRods = new string[8];
        lang[2].winRods [0] = "棒";
        lang[2].winRods [1] = "描述";
        lang[2].winRods [2] = "说明书";
        lang[2].winRods [3] = "电杆";
        lang[2].winRods [4] = "最大的紧张";
        lang[2].winRods [5] = "价格";
        lang[2].winRods [6] = "点击选择";
        lang[2].winRods [7] = "点击买";

        lang[2].winLures = new string[6];
        lang[2].winLures [0] = "诱饵";
        lang[2].winLures [1] = "描述";
        lang[2].winLures [2] = "钓鱼";
        lang[2].winLures [3] = "价格";
        lang[2].winLures [4] = "点击选择";
        lang[2].winLures [5] = "点击买";

        lang[2].winScores = new string[2];
        lang[2].winScores [0] = "分数";
        lang[2].winScores [1] = "所有的分数";

        lang[2].winStats = new string[10];
        lang[2].winStats [0] = "统计数据";
        lang[2].winStats [1] = "没有统计数据在当前时间";
        lang[2].winStats [2] = "点击，以提交统计";
        lang[2].winStats [3] = "描述";
        lang[2].winStats [4] = "目前的鱼";
        lang[2].winStats [5] = "鱼的重量";
        lang[2].winStats [6] = "会议的鱼";
        lang[2].winStats [7] = "会议重量";
        lang[2].winStats [8] = "会议费用";
        lang[2].winStats [9] = "成本";

        lang[2].winSubmit = new string[6];
        lang[2].winSubmit [0] = "提交";
        lang[2].winSubmit [1] = "球员的名字";
        lang[2].winSubmit [2] = "总重量";
        lang[2].winSubmit [3] = "输入的名字...";
        lang[2].winSubmit [4] = "取消";
        lang[2].winSubmit [5] = "提交";

        lang[2].winBuy = new string[7];
        lang[2].winBuy [0] = "买";
        lang[2].winBuy [1] = "总费用";
        lang[2].winBuy [2] = "价格";
        lang[2].winBuy [3] = "你把它从视的广告 !!!";
        lang[2].winBuy [4] = "得到它";
        lang[2].winBuy [5] = "取消";
        lang[2].winBuy [6] = "买";
        
        lang[2].fishInfo = new string[2];
        lang[2].fishInfo [0] = "重量";
        lang[2].fishInfo [1] = "成本";
		
		// russian
		
		lang[3].mainMenu = new string[10];
        // Same layout as the other blocks, slot for slot.
        lang[3].mainMenu [0] = "Рыбалка на лазурном море";
        lang[3].mainMenu [1] = "Старт";
        lang[3].mainMenu [2] = "Результаты";
        lang[3].mainMenu [3] = "Помощь";
        lang[3].mainMenu [4] = "Об игре";
        lang[3].mainMenu [5] = "Другие игры";
        // Breaks fall after the heading, after the controls sentence and before the last sentence.
        // The setup, radar and casting sentences share one line, and the casting piece starts with
        // a space because it is appended directly to the previous sentence.
        lang[3].mainMenu [6] = "Как играть." +
            "\n" +
            "Для управления лодкой, используйте клавиши управления курсором." +
            "\n" +
            "Для ловли рыбы выберите наживку, удочку, место, где хотите поймать рыбу. Для навигации и обнаружения рыбы используйте радар." +
            " В место скопления рыбы переместите игровой курсор для заброса наживки и ждите поклевки." +
            "\n" +
            "Если вы хотите узнать, как поймать больше рыбы, как покупать что-либо и как вообще стать лучшим в игре 'Рыбалка на лазурном море', см. дополнительную помощь";
        lang[3].mainMenu [7] = "Все оценки";
        lang[3].mainMenu [8] = "Игра создана: " +
            "\n" +
            "Seltavio Games" +
            "\n\n" +
            "Для связи с нами:" +
            "\n" +
            "support@seagames.example" +
            "\n\n" +
            "www.seagames.example";
        lang[3].mainMenu [9] = "Дополнительная помощь";
        
        lang[3].gameUI = new string[11];
        lang[3].gameUI [0] = "Меню";
        lang[3].gameUI [1] = "Лодки";
        lang[3].gameUI [2] = "Удочки";
        lang[3].gameUI [3] = "Приманки";
        lang[3].gameUI [4] = "Рекорды";
        lang[3].gameUI [5] = "Статистика";
        lang[3].gameUI [6] = "Другие игры";
        lang[3].gameUI [7] = "Выход";
        lang[3].gameUI [8] = "__^__";
        // Same text as winBuy[1] in this block.
        lang[3].gameUI[9] = "Всего денег";
        lang[3].gameUI[10] = "Расстояние";

        lang[3].winBoats = new string[8];
        lang[3].winBoats [0] = "Лодки";
        lang[3].winBoats [1] = "Описание";
        lang[3].winBoats [2] = "Особенности";
        lang[3].winBoats [3] = "Скорость лодки";
        lang[3].winBoats [4] = "Вес лодки";
        lang[3].winBoats [5] = "Цена";
        lang[3].winBoats [6] = "Нажмите, чтобы выбрать";
        lang[3].winBoats [7] = "Нажмите, чтобы купить";

        lang[3].winRods = new string[8];
        lang[3].winRods [0] = "Удочки";
        lang[3].winRods [1] = "Описание";
        lang[3].winRods [2] = "Особенности";
        lang[3].winRods [3] = "Скорость катушки";
        lang[3].winRods [4] = "Прочность лески";
        lang[3].winRods [5] = "Цена";
        lang[3].winRods [6] = "Нажмите, чтобы выбрать";
        lang[3].winRods [7] = "Нажмите, чтобы купить";

        lang[3].winLures = new string[6];
        lang[3].winLures [0] = "Приманки";
        lang[3].winLures [1] = "Описание";
        lang[3].winLures [2] = "Для рыб";
        lang[3].winLures [3] = "Цена";
        lang[3].winLures [4] = "Нажмите, чтобы выбрать";
        lang[3].winLures [5] = "Нажмите, чтобы купить";

        lang[3].winScores = new string[2];
        lang[3].winScores [0] = "Рекорды";
        lang[3].winScores [1] = "Все оценки";

        lang[3].winStats = new string[10];
        lang[3].winStats [0] = "Статистика";
        lang[3].winStats [1] = "Нет данных для отображения";
        lang[3].winStats [2] = "Нажмите, чтобы отправить результаты";
        lang[3].winStats [3] = "Описание";
        lang[3].winStats [4] = "Рыба";
        lang[3].winStats [5] = "Вес рыбы";
        lang[3].winStats [6] = "Всего рыб";
        lang[3].winStats [7] = "Общий вес";
        lang[3].winStats [8] = "Заработано за игру";
        lang[3].winStats [9] = "Выручка";

        lang[3].winSubmit = new string[6];
        lang[3].winSubmit [0] = "Отправить";
        lang[3].winSubmit [1] = "Имя игрока";
        lang[3].winSubmit [2] = "Общий вес";
        lang[3].winSubmit [3] = "Введите имя...";
        lang[3].winSubmit [4] = "Отменить";
        lang[3].winSubmit [5] = "Отправить";

        lang[3].winBuy = new string[7];
        lang[3].winBuy [0] = "Купить";
        lang[3].winBuy [1] = "Всего денег";
        lang[3].winBuy [2] = "Цена";
        lang[3].winBuy [3] = "Вы можете получить это за просмотр рекламы !!!";
        lang[3].winBuy [4] = "Получить это";
        lang[3].winBuy [5] = "Отменить";
        lang[3].winBuy [6] = "Купить";
        
        lang[3].fishInfo = new string[2];
        lang[3].fishInfo [0] = "вес";
        lang[3].fishInfo [1] = "цена";

		// turkish
		
		lang[4].mainMenu = new string[10];
        // Same sizes and positions as the English block.
        lang[4].mainMenu [0] = "Masmavi deniz balıkçılığı";
        lang[4].mainMenu [1] = "Oyun";
        lang[4].mainMenu [2] = "Puanları";
        lang[4].mainMenu [3] = "Yardım";
        lang[4].mainMenu [4] = "Hakkında";
        lang[4].mainMenu [5] = "Diğer oyunlar";
        // Same six-line layout as the English help, including the leading space on the third line.
        lang[4].mainMenu [6] = "Nasıl oynanır." +
            "\n" +
            "Tekneyi kontrol etmek için, imleç tuşlarını kullanın. " +
            "\n" +
            " Balıkçı için, balık yakalamak için istediğiniz çubuk, yem, konumu seçin." +
            "\n" +
            "Balık navigasyon ve algılama radar kullanın." +
            "\n" +
            "Balık imleci yem atmak için hareket ve balık bekler yerlerde ısırmaya. " +
            "\n" +
            "Eğer bir şey satın almak için nasıl ve oyun 'Masmavi deniz balıkçılığı' in en iyi olmak için nasıl daha fazla balık yakalamak için nasıl öğrenmek istiyorsanız ek yardıma bakın.";
        // mainMenu[7] and winScores[1] share text here, as separate entries.
        lang[4].mainMenu [7] = "Tümünü gör";
        lang[4].mainMenu [8] = "Gelişmiş:" +
            "\n" +
            "Seltavio Games" +
            "\n\n" +
            "Bize Ulaşın:" +
            "\n" +
            "support@seagames.example" +
            "\n\n" +
            "www.seagames.example";
        lang[4].mainMenu [9] = "Ek Yardım";
        
        lang[4].gameUI = new string[11];
        lang[4].gameUI [0] = "Menü";
        lang[4].gameUI [1] = "Tekneler";
        lang[4].gameUI [2] = "Çubuklar";
        lang[4].gameUI [3] = "Cezbeder";
        lang[4].gameUI [4] = "Puanları";
        lang[4].gameUI [5] = "İstatistikler";
        lang[4].gameUI [6] = "Diğer oyunlar";
        lang[4].gameUI [7] = "Çıkış";
        lang[4].gameUI [8] = "__^__";
        lang[4].gameUI[9] = "Toplam maliyet";
        lang[4].gameUI[10] = "Mesafe";

        lang[4].winBoats = new string[8];
        lang[4].winBoats [0] = "Tekneler";
        lang[4].winBoats [1] = "Açıklama";
        lang[4].winBoats [2] = "Belirtimi";
        lang[4].winBoats [3] = "Tekne hızı";
        lang[4].winBoats [4] = "Tekne ağırlık";
        lang[4].winBoats [5] = "Fiyat";
        lang[4].winBoats [6] = "Seçmek için tıklatın";
        lang[4].winBoats [7] = "Satın almak için tıklayın";

        lang[4].winRods = new string[8];
        lang[4].winRods [0] = "Çubuklar";
        lang[4].winRods [1] = "Açıklama";
        lang[4].winRods [2] = "Belirtimi";
        lang[4].winRods [3] = "Rod güç";
        lang[4].winRods [4] = "Max gerilim";
        lang[4].winRods [5] = "Fiyat";
        lang[4].winRods [6] = "Seçmek için tıklatın";
        lang[4].winRods [7] = "Satın almak için tıklayın";

        lang[4].winLures = new string[6];
        lang[4].winLures [0] = "Cezbeder";
        lang[4].winLures [1] = "Açıklama";
        lang[4].winLures [2] = "Balıkçılık";
        lang[4].winLures [3] = "Fiyat";
        lang[4].winLures [4] = "Seçmek için tıklatın";
        lang[4].winLures [5] = "Satın almak için tıklayın";

        lang[4].winScores = new string[2];
        lang[4].winScores [0] = "Puanları";
        lang[4].winScores [1] = "Tümünü gör";

        lang[4].winStats = new string[10];
        lang[4].winStats [0] = "İstatistikler";
        lang[4].winStats [1] = "Şimdiki zaman, hiçbir istatistikler";
        lang[4].winStats [2] = "Tıklayın stat gönder";
        lang[4].winStats [3] = "Açıklama";
        lang[4].winStats [4] = "Mevcut balık";
        lang[4].winStats [5] = "Balık ağırlık";
        lang[4].winStats [6] = "Oturum balıklar";
        lang[4].winStats [7] = "Oturum ağırlık";
        lang[4].winStats [8] = "Oturum maliyet";
        lang[4].winStats [9] = "Maliyet";

        lang[4].winSubmit = new string[6];
        lang[4].winSubmit [0] = "Gönder";
        lang[4].winSubmit [1] = "Oyuncu adı";
        lang[4].winSubmit [2] = "Toplam ağırlık";
        lang[4].winSubmit [3] = "Adı girin...";
        lang[4].winSubmit [4] = "İptal";
        lang[4].winSubmit [5] = "Gönder";

        lang[4].winBuy = new string[7];
        lang[4].winBuy [0] = "Satın al";
        lang[4].winBuy [1] = "Toplam maliyet";
        lang[4].winBuy [2] = "Fiyat";
        lang[4].winBuy [3] = "Görünüm reklam olur !!!";
        lang[4].winBuy [4] = "Al";
        lang[4].winBuy [5] = "İptal";
        lang[4].winBuy [6] = "Satın al";
        
        lang[4].fishInfo = new string[2];
        lang[4].fishInfo [0] = "ağırlık";
        lang[4].fishInfo [1] = "maliyet";
		
		// dutch
		
		lang[5].mainMenu = new string[10];
        // Same sizes and positions as the English block.
        lang[5].mainMenu [0] = "Azuurblauwe zee visvangst";
        lang[5].mainMenu [1] = "Spelen";
        lang[5].mainMenu [2] = "Scores";
        lang[5].mainMenu [3] = "Help";
        lang[5].mainMenu [4] = "Over";
        lang[5].mainMenu [5] = "Meer games";
        // Six lines separated by single breaks, matching the English layout.
        lang[5].mainMenu [6] = "Hoe te spelen." +
            "\n" +
            "Om de boot te controleren, gebruik de cursor-toetsen. " +
            "\n" +
            " Voor het vissen, selecteer de staaf, het aas, de locatie waar u wilt op te vangen van de vis." +
            "\n" +
            "Voor de navigatie en voor de detectie van vis-gebruik van de radar." +
            "\n" +
            "In de plaatsen waar zal zijn vis verplaats de cursor het aas te gooien en te wachten tot de vissen bijten. " +
            "\n" +
            "Als je wilt leren hoe je meer vis te vangen, hoe om iets te kopen en hoe je het beste in het spel 'Azuurblauwe zee vissen', zie de extra hulp.";
        lang[5].mainMenu [7] = "Alle scores";
        lang[5].mainMenu [8] = "Ontwikkeld door:" +
            "\n" +
            "Seltavio Games" +
            "\n\n" +
            "Contact Met Ons:" +
            "\n" +
            "support@seagames.example" +
            "\n\n" +
            "www.seagames.example";
        lang[5].mainMenu [9] = "Extra hulp";
        
        lang[5].gameUI = new string[11];
        lang[5].gameUI [0] = "Menu";
        lang[5].gameUI [1] = "Boten";
        lang[5].gameUI [2] = "Staven";
        lang[5].gameUI [3] = "Kunstaas";
        lang[5].gameUI [4] = "Scores";
        lang[5].gameUI [5] = "Statistieken";
        lang[5].gameUI [6] = "Meer games";
        lang[5].gameUI [7] = "Afsluiten";
        lang[5].gameUI [8] = "__^__";
        lang[5].gameUI[9] = "Totale kosten";
        lang[5].gameUI[10] = "Afstand";

        lang[5].winBoats = new string[8];
        lang[5].winBoats [0] = "Boten";
        lang[5].winBoats [1] = "Beschrijving";
        lang[5].winBoats [2] = "Specificatie";
        lang[5].winBoats [3] = "De snelheid van de boot";
        lang[5].winBoats [4] = "Boot gewicht";
        lang[5].winBoats [5] = "Prijs";
        lang[5].winBoats [6] = "Klik om te selecteren";
        lang[5].winBoats [7] = "Klik om te kopen";

        lang[5].winRods = new string[8];
        lang[5].winRods [0] = "Staven";
        lang[5].winRods [1] = "Beschrijving";
        lang[5].winRods [2] = "Specificatie";
        lang[5].winRods [3] = "Rod kracht";
        lang[5].winRods [4] = "Max spanning";
        lang[5].winRods [5] = "Prijs";
        lang[5].winRods [6] = "Klik om te selecteren";
        lang[5].winRods [7] = "Klik om te kopen";

        lang[5].winLures = new string[6];
        lang[5].winLures [0] = "Kunstaas";
        lang[5].winLures [1] = "Beschrijving";
        lang[5].winLures [2] = "Voor het vissen";
        lang[5].winLures [3] = "Prijs";
        lang[5].winLures [4] = "Klik om te selecteren";
        lang[5].winLures [5] = "Klik om te kopen";

        lang[5].winScores = new string[2];
        lang[5].winScores [0] = "Scores";
        lang[5].winScores [1] = "Alle scores";

        lang[5].winStats = new string[10];
        lang[5].winStats [0] = "Statistieken";
        lang[5].winStats [1] = "Geen statistieken in de huidige tijd";
        lang[5].winStats [2] = "Klik op indienen stat";
        lang[5].winStats [3] = "Beschrijving";
        lang[5].winStats [4] = "Huidige vis";
        lang[5].winStats [5] = "Vis gewicht";
        lang[5].winStats [6] = "Sessie vissen";
        lang[5].winStats [7] = "Sessie gewicht";
        lang[5].winStats [8] = "Sessie kosten";
        lang[5].winStats [9] = "Kosten";

        lang[5].winSubmit = new string[6];
        lang[5].winSubmit [0] = "Verzenden";
        lang[5].winSubmit [1] = "Naam speler";
        lang[5].winSubmit [2] = "Totaal gewicht";
        lang[5].winSubmit [3] = "Voer naam in...";
        lang[5].winSubmit [4] = "Annuleren";
        lang[5].winSubmit [5] = "Verzenden";

        lang[5].winBuy = new string[7];
        lang[5].winBuy [0] = "Kopen";
        lang[5].winBuy [1] = "Totale kosten";
        lang[5].winBuy [2] = "Prijs";
        lang[5].winBuy [3] = "Je krijgt uit het zicht advertentie !!!";
        lang[5].winBuy [4] = "Krijgen";
        lang[5].winBuy [5] = "Annuleren";
        lang[5].winBuy [6] = "Kopen";
        
        lang[5].fishInfo = new string[2];
        lang[5].fishInfo [0] = "gewicht";
        lang[5].fishInfo [1] = "kosten";
		
		// spanish
		
		
		lang[6].mainMenu = new string[10];
        // Same sizes and positions as the English block.
        lang[6].mainMenu [0] = "Azure pesca en el mar";
        lang[6].mainMenu [1] = "Jugar";
        lang[6].mainMenu [2] = "Puntuaciones";
        lang[6].mainMenu [3] = "Ayuda";
        lang[6].mainMenu [4] = "Acerca de";
        lang[6].mainMenu [5] = "Más juegos";
        // Six lines with single breaks. This is the only help body here whose third line starts
        // with a space and whose fifth piece ends without one.
        lang[6].mainMenu [6] = "Cómo jugar." +
            "\n" +
            "Para controlar el barco, utilice las teclas de cursor. " +
            "\n" +
            " Para la pesca, seleccione la barra, el cebo, la ubicación donde desea atrapar a los peces." +
            "\n" +
            "Para la navegación y la detección de los peces utilizan el radar." +
            "\n" +
            "En los lugares donde estarán los peces se mueven el cursor para lanzar el anzuelo y esperar a que piquen los peces." +
            "\n" +
            "Si quieres aprender a pescar más, cómo comprar cualquier cosa y cómo llegar a ser el mejor en el juego 'Azure pesca en el mar' ver ayuda adicional.";
        lang[6].mainMenu [7] = "Ver todo";
        lang[6].mainMenu [8] = "Desarrollado por:" +
            "\n" +
            "Seltavio Games" +
            "\n\n" +
            "Póngase En Contacto Con Nosotros:" +
            "\n" +
            "support@seagames.example" +
            "\n\n" +
            "www.seagames.example";
        lang[6].mainMenu [9] = "Ayuda adicional";
        
        lang[6].gameUI = new string[11];
        lang[6].gameUI [0] = "Menú";
        lang[6].gameUI [1] = "Los barcos";
        lang[6].gameUI [2] = "Varillas";
        lang[6].gameUI [3] = "Señuelos";
        lang[6].gameUI [4] = "Puntuaciones";
        lang[6].gameUI [5] = "Estadísticas";
        lang[6].gameUI [6] = "Más juegos";
        lang[6].gameUI [7] = "Salida";
        lang[6].gameUI [8] = "__^__";
        lang[6].gameUI[9] = "Costo Total";
        lang[6].gameUI[10] = "Distancia";

        lang[6].winBoats = new string[8];
        lang[6].winBoats [0] = "Los barcos";
        lang[6].winBoats [1] = "Descripción";
        lang[6].winBoats [2] = "Especificación";
        lang[6].winBoats [3] = "La velocidad de la embarcación";
        lang[6].winBoats [4] = "Barco de peso";
        lang[6].winBoats [5] = "Precio";
        lang[6].winBoats [6] = "Haga clic para seleccionar";
        lang[6].winBoats [7] = "Haga clic para comprar";

        lang[6].winRods = new string[8];
        lang[6].winRods [0] = "Varillas";
        lang[6].winRods [1] = "Descripción";
        lang[6].winRods [2] = "Especificación";
        lang[6].winRods [3] = "Varilla de alimentación";
        lang[6].winRods [4] = "Tensión máxima";
        lang[6].winRods [5] = "Precio";
        lang[6].winRods [6] = "Haga clic para seleccionar";
        lang[6].winRods [7] = "Haga clic para comprar";

        lang[6].winLures = new string[6];
        lang[6].winLures [0] = "Señuelos";
        lang[6].winLures [1] = "Descripción";
        lang[6].winLures [2] = "Para la pesca";
        lang[6].winLures [3] = "Precio";
        lang[6].winLures [4] = "Haga clic para seleccionar";
        lang[6].winLures [5] = "Haga clic para comprar";

        lang[6].winScores = new string[2];
        lang[6].winScores [0] = "Puntuaciones";
        lang[6].winScores [1] = "Todos los resultados";

        lang[6].winStats = new string[10];
        lang[6].winStats [0] = "Estadísticas";
        lang[6].winStats [1] = "No hay estadísticas en tiempo actual";
        lang[6].winStats [2] = "Haga clic aquí para enviar stat";
        lang[6].winStats [3] = "Descripción";
        lang[6].winStats [4] = "Actual de los peces";
        lang[6].winStats [5] = "Los peces de peso";
        lang[6].winStats [6] = "Sesión de peces";
        lang[6].winStats [7] = "Sesión de peso";
        lang[6].winStats [8] = "Sesión de costo";
        lang[6].winStats [9] = "Costo";

        lang[6].winSubmit = new string[6];
        lang[6].winSubmit [0] = "Enviar";
        lang[6].winSubmit [1] = "Nombre de jugador";
        lang[6].winSubmit [2] = "Peso Total";
        lang[6].winSubmit [3] = "Introduzca el nombre de...";
        lang[6].winSubmit [4] = "Cancelar";
        lang[6].winSubmit [5] = "Enviar";

        lang[6].winBuy = new string[7];
        lang[6].winBuy [0] = "Comprar";
        lang[6].winBuy [1] = "Costo Total";
        lang[6].winBuy [2] = "Precio";
        lang[6].winBuy [3] = "Usted obtener de vista ad !!!";
        lang[6].winBuy [4] = "Get it";
        lang[6].winBuy [5] = "Cancelar";
        lang[6].winBuy [6] = "Comprar";
        
        lang[6].fishInfo = new string[2];
        lang[6].fishInfo [0] = "peso";
        lang[6].fishInfo [1] = "costo";

		
		// franch
		
		lang[7].mainMenu = new string[10];
        // The block at slot 7 is the last one, so 7 is the highest valid language index.
        lang[7].mainMenu [0] = "Azure pêche en mer";
        lang[7].mainMenu [1] = "Jouer";
        lang[7].mainMenu [2] = "Les Scores";
        lang[7].mainMenu [3] = "Aider";
        lang[7].mainMenu [4] = "Sur";
        lang[7].mainMenu [5] = "Plus de jeux";
        // Six lines separated by single breaks, matching the English layout.
        lang[7].mainMenu [6] = "Comment jouer." +
            "\n" +
            "Pour contrôler le bateau, utilisez les touches de curseur. " +
            "\n" +
            " Pour la pêche, sélectionnez la tige, l'appât, l'emplacement où vous voulez attraper le poisson." +
            "\n" +
            "De navigation et de détection de l'utilisation du poisson le radar." +
            "\n" +
            "Dans les endroits où les poissons se déplacent le curseur de jeter l'appât et attendre que le poisson morde à l'hameçon. " +
            "\n" +
            "Si vous voulez apprendre comment attraper plus de poissons, comment acheter tout et n'importe comment devenir le meilleur dans le jeu 'de la mer d'Azur à la pêche' voir l'aide supplémentaire.";
        lang[7].mainMenu [7] = "Voir tous";
        lang[7].mainMenu [8] = "Développé par:" +
            "\n" +
            "Seltavio Games" +
            "\n\n" +
            "Contactez-Nous:" +
            "\n" +
            "support@seagames.example" +
            "\n\n" +
            "www.seagames.example";
        lang[7].mainMenu [9] = "De l'aide supplémentaire";
        
        lang[7].gameUI = new string[11];
        lang[7].gameUI [0] = "Menu";
        lang[7].gameUI [1] = "Bateaux";
        lang[7].gameUI [2] = "Tiges";
        lang[7].gameUI [3] = "Leurres";
        lang[7].gameUI [4] = "Les Scores";
        lang[7].gameUI [5] = "Statistiques";
        lang[7].gameUI [6] = "Plus de jeux";
        lang[7].gameUI [7] = "Sortie";
        lang[7].gameUI [8] = "__^__";
        lang[7].gameUI[9] = "Coût Total";
        lang[7].gameUI[10] = "Distance";

        lang[7].winBoats = new string[8];
        lang[7].winBoats [0] = "Bateaux";
        lang[7].winBoats [1] = "Description";
        lang[7].winBoats [2] = "Spécification";
        lang[7].winBoats [3] = "La vitesse du bateau";
        lang[7].winBoats [4] = "Bateau de poids";
        lang[7].winBoats [5] = "Prix";
        lang[7].winBoats [6] = "Cliquez sur pour sélectionner";
        lang[7].winBoats [7] = "Cliquez pour acheter";

        lang[7].winRods = new string[8];
        lang[7].winRods [0] = "Tiges";
        lang[7].winRods [1] = "Description";
        lang[7].winRods [2] = "Spécification";
        lang[7].winRods [3] = "Tige d'alimentation";
        lang[7].winRods [4] = "Max tension";
        lang[7].winRods [5] = "Prix";
        lang[7].winRods [6] = "Cliquez sur pour sélectionner";
        lang[7].winRods [7] = "Cliquez pour acheter";

        lang[7].winLures = new string[6];
        lang[7].winLures [0] = "Leurres";
        lang[7].winLures [1] = "Description";
        lang[7].winLures [2] = "Pour la pêche";
        lang[7].winLures [3] = "Prix";
        lang[7].winLures [4] = "Cliquez sur pour sélectionner";
        lang[7].winLures [5] = "Cliquez pour acheter";

        lang[7].winScores = new string[2];
        lang[7].winScores [0] = "Les Scores";
        lang[7].winScores [1] = "Voir tous";

        lang[7].winStats = new string[10];
        lang[7].winStats [0] = "Stats";
        lang[7].winStats [1] = "Pas de statistiques dans le temps actuel";
        lang[7].winStats [2] = "Cliquez sur soumettre stat";
        lang[7].winStats [3] = "Description";
        lang[7].winStats [4] = "Actuels de poissons";
        lang[7].winStats [5] = "Le poids des poissons";
        lang[7].winStats [6] = "Session de poissons";
        lang[7].winStats [7] = "Session poids";
        lang[7].winStats [8] = "Session coût";
        lang[7].winStats [9] = "Coût";

        lang[7].winSubmit = new string[6];
        lang[7].winSubmit [0] = "Soumettre";
        lang[7].winSubmit [1] = "Nom du joueur";
        lang[7].winSubmit [2] = "Poids Total";
        lang[7].winSubmit [3] = "Entrez le nom de...";
        lang[7].winSubmit [4] = "Annuler";
        lang[7].winSubmit [5] = "Soumettre";

        lang[7].winBuy = new string[7];
        lang[7].winBuy [0] = "Acheter";
        lang[7].winBuy [1] = "Coût Total";
        lang[7].winBuy [2] = "Prix";
        lang[7].winBuy [3] = "Vous l'obtenez à partir de l'affichage publicitaire !!!";
        lang[7].winBuy [4] = "L'obtenir";
        lang[7].winBuy [5] = "Annuler";
        lang[7].winBuy [6] = "Acheter";
        
        // Final array allocation; once it runs, all eighty fields (eight languages times ten
        // arrays) have been assigned.
        lang[7].fishInfo = new string[2];
        lang[7].fishInfo [0] = "poids";
        // Last assignment. The constructor selects no default language, so every reader must
        // supply a language index itself.
        lang[7].fishInfo [1] = "coût";
		
		
    }
}
