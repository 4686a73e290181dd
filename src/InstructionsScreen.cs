/*
 * Shows a scrollable instructions page. Start fills text[0] with the English or French rules
 * according to MainMenu.newlangue, stretches the attached GUITexture over the screen, and picks
 * fonts, row height and margins from the screen width. OnGUI draws a title and a GUI window whose
 * DoWindow callback lays out a scroll view holding the text label and numRows row buttons. Update
 * turns single-finger drags into changes of scrollPosition, keeps coasting for inertiaDuration
 * seconds after a flick, and uses TouchToRowIndex to map a tap to a row. Because of
 * ExecuteInEditMode these callbacks also run in the editor.
 */
using System;

[Serializable]
[UnityEngine.ExecuteInEditMode]
public class InstructionsScreen : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Index into text for the label drawn in DoWindow; Start resets it to 0, so text needs at
    /// least one element.
    /// </summary>
    public int textIndex;
    UnityEngine.GUITexture myGUITexture;
	public int valeur;
    /// <summary>
    /// Style for the body label, the window and unselected rows; Start overwrites its font to suit
    /// the screen width.
    /// </summary>
    public UnityEngine.GUIStyle mystyle;
    /// <summary>
    /// Style for the "Instructions" title drawn in OnGUI; Start also chooses its font.
    /// </summary>
    public UnityEngine.GUIStyle styletitre;
    public UnityEngine.Font iphone3;
    public UnityEngine.Font iphone4;
    public UnityEngine.Font iphone3titre;
    public UnityEngine.Font iphone4titre;
    public UnityEngine.Font Android;
    /// <summary>
    /// Text pages; Start only fills text[0], and only text[textIndex] is drawn.
    /// </summary>
    public string[] text;
    public UnityEngine.GUISkin optionsSkin;
    
    public UnityEngine.GUIStyle rowSelectedStyle;
    /// <summary>
    /// Row under the current touch, or -1 for none; it is cleared when the finger moves, the touch
    /// is cancelled or no single touch is present, so only a tap without movement reaches the Ended
    /// branch with a row.
    /// </summary>
    int selected = -1;

    /// <summary>
    /// Scroll speed in pixels per second, captured when a drag ends; zero means no coasting.
    /// </summary>
    float scrollVelocity;
    /// <summary>
    /// Time.time of that release, the starting point of the inertia fade.
    /// </summary>
    float timeTouchPhaseEnded;
    float previousDelta;

    /// <summary>
    /// Seconds over which the coasting speed falls linearly to zero.
    /// </summary>
    float inertiaDuration = 0.5f;
    /// <summary>
    /// Current scroll offset: GUI.BeginScrollView in DoWindow reads and writes it, Update shifts
    /// its y for drags and inertia, and TouchToRowIndex adds it to convert screen coordinates to
    /// content coordinates.
    /// </summary>
    public UnityEngine.Vector2 scrollPosition;
    /// <summary>
    /// Number of rows; together with rowSize.y it sets the scroll content height,
    /// numRows*rowSize.y.
    /// </summary>
    public int numRows;
    /// <summary>
    /// Start replaces the inspector value in every branch, with x set to 0 and y set to the row
    /// height.
    /// </summary>
    public UnityEngine.Vector2 rowSize;
    public UnityEngine.Vector2 windowMargin;
    /// <summary>
    /// Inset of the scroll view inside the window; TouchToRowIndex also subtracts listMargin.y, so
    /// both places depend on the same value.
    /// </summary>
    public UnityEngine.Vector2 listMargin;
    /// <summary>
    /// Rebuilt in each OnGUI before GUI.Window, so DoWindow sizes the list from the current frame's
    /// window.
    /// </summary>
    UnityEngine.Rect windowRect;
    
    
    
    // Use this for initialization
    public void Start() {
        textIndex = 0;
        
        // A value of 0 selects the English rules and 2 the French ones; for any other value
        // text[0] keeps whatever it already held.
        if (MainMenu.newlangue == 0)
        {
            text[0] = "I. Goal  \n \n" + "Yaniv, hero of the game, goes as every morning to the school\n" + 
                "bus but today he is late and miss the bus. His goal : arriving to \n" + 
                "school on time by running.The game begins in the room of Yaniv. \n" + 
                "The player can gain some points by doing some Mitsvot in his room.\n" +
                "Be careful, the player cannot exit from the room without his schoolbag.\n" +
                "After quitting the room, the player must join the school bus to begin \n" + 
                "to play. The traject of the player is indicated by an arrow.\n\n" +
                "II. Clocks\n \n" + 
                "The player has 4 minutes 20 seconds to reach the school on time.\n" + 
                "Each time that Yaniv picks up a clock, he earns time \n" + 
                "(10 additionnal seconds). The more the player picks up clocks,\n" + 
                "the more he earn time.\n\n" + 
                "III. Skatebords \n \n" + 
                "They are here to go faster. To use them, simply run on them.\n" + 
                "Each skate has a unique location and can be used indefinitely.\n" + 
                " The skate enables to move faster over a certain distance.\n\n" +
                "IV. The Score\n\n" + 
                "Pick up a maximum of books. Each book worths 100 points.\n" + 
                "At the end of the game, each economized second worths 10 points.\n" + 
                "Each non-used parchmin worths 500 additionnal points.\n" + 
                "5 yellow books are scattered throughout the map :\n" +
                "Each yellow book worths 750 points. (New for the update)\n" +
                "The « Simhoo Bags » worth 50 points each. (New for the update)\n\n" +
                "V. Question marks\n\n" + 
                "The course is sometimes blocked by rocks or remobed bridges.\n" + 
                "To unlock the way, simply answer to asked questions. The questions\n" + 
                "arrive randomly, and are asked as Multiple Choices Questions.\n\n" +
                "VI. Parchements \n\n" + 
                "Parchements are here to help the player in a question. Parchements \n" + 
                "must be picked up before each question mark. The player accumulates \n" + 
                "parchements. The player is free to use the tips given by the parchement.\n" +
                "There is only one tip for one question\n\n" +
                "VII. Time \n\n" + 
                "The countdown begins as the player quits the house. The player\n" + 
                "has 4m20to finish the level. The player must go to the school bus,\n" + 
                " otherwise it cannot show the question marks that unlock the way.\n" +
                " At the end of the game, the remaining seconds are converted to points.\n" +
                "The player will earn 20 points by remaining second. The player \n" +
                "is free to play again in order to make higher scores.\n\n" +
                "VIII. Barriers\n\n" + 
                "On his way, the player will have to avoid some barriers. Some trees\n" + 
                "fallen on the road which he will have to avoid by jumping \n" +
                "(with the right button). Each time the player falls in water, he will\n" + 
                "lose 5 seconds. He will resume his course where he falt. When the \n" + 
                "player walks in mud, he becomes slowed. He will be able to jump over\n" + 
                "boxes dropped on the way..\n\n" +
                "IX. Watch Out !\n\n" + 
                "The answers of the questions absolutely cannot replace the decision \n" + 
                "of a Rav about the  Halakha. In case of a doubt or a specific question,\n" +
                "please contact us on our website :  HYPERLINK http://www.game-studio.example\n" + 
                "www.game-studio.example. It is formaly forbidden to play to TorahGame \n" + 
                "on Shabbat or any other feast day (Yom Tov). In Judaism, Shabbat and feast \n" + 
                "days begin on the day before, at nightfall. It is also forbidden, according to\n" + 
                "the Halakha, to play to TorahGame in dirty places like bathroom or WC. \n" + 
                "Tizkou Lémitsvot.";
        }
			else if (MainMenu.newlangue == 2)
		{
            text[0] = "I. Objectif \n \n" + "Yaniv, héros du jeu, se dirige comme tous les matins vers le car\n" +
                "scolaire, mais aujourd’hui il arrive en retard et rate son bus. \n" +
                "Son objectif : arriver à l’école à l’heure en courant. Le jeu démarre \n" +
                "dans la chambre de Yaniv.Le joueur peut gagner quelques points en \n" +
                "effectuant quelques Mitsvot dans sa chambre. Attention le joueur \n" +
                "ne peut sortir de la chambre sans son cartable. En sortant de sa \n" +
                "chambre, le joueur devra impérativement regagner le car scolaire, \n" +
                "sans quoi il ne peut commencer à jouer. Le trajet du joueur est  \n" +
                "indiqué par une flèche\n\n" +
                "II. Les horloges\n\n" + 
                "Le joueur dispose de 5 minutes pour arriver à l’heure à l’école.\n" +
                "A chaque fois que Yaniv ramasse une horloge il gagne du temps, soit \n" +
                "10 secondes supplémentaires. Plus le joueur ramasse des horloges \n" +
                "plus il gagne du temps.\n\n" + 
                "III. Les skateboard\n\n" + 
                "Ils sont là pour aller plus vite. Pour les utiliser il suffit de \n" +
                "courir dessus. Chaque skate a un emplacement unique et peut servir \n" +
                "indéfiniment. Le skate permet d’avancer plus vite sur une certaine \n" +
                "distance.\n\n" +
                "IV. Le Score\n\n" + 
                "Ramasse le maximum de livres. Chaque livre rapporte 100 points.\n" + 
                "A la fin du jeu chaque seconde économisée rapporte 10 points.\n" +
                "Chaque parchemins non-utilisés rapporte 500 points supplémentaires.\n\n" + 
                "V. Les points d’interrogation\n\n" + 
                "Le parcours est parfois bloqué par des portes fermées des rochers \n" + 
                "ou des ponts ouverts. Pour débloquer le passage il suffit de \n" + 
                "répondre aux questions posées. Les questions arrivent de façon\n" + 
                "aléatoire et sont posées sous forme de QCM (Question à Choix\n" + 
                "Multiples). Pour répondre le joueur dispose d’un temps illimité,\n" + 
                "le compte à rebours se fige. A chaque question il y a 3 réponses\n" +
                "possibles dont une seule  est la bonne. A chaque mauvaise réponse\n" +
                "le joueur perd 5 secondes et devra revenir sur le point \n" +
                "d’interrogation afin de débloquer le passage.\n\n" +
                "VI. Les parchemins\n\n" + 
                "Les parchemins sont là afin d’aider le joueur dans une question.\n" +
                "Les parchemins devront être ramassés avant chaque point \n" +
                "d’interrogation. Le joueur cumule ainsi des parchemins. Libre au \n" +
                "joueur d’utiliser l’indice fourni par le parchemin. Il n’y a qu’un\n" +
                "seul indice par question.\n\n" +
                "VII. Le temps\n\n" + 
                "Le compte à rebours débute dès que le joueur sort de la maison.\n" +
                "Le joueur dispose de 5 min pour finir le niveau. Le joueur doit \n" +
                "impérativement se diriger vers le car scolaire sans quoi il ne \n" +
                "peut faire apparaître les points d’interrogation lui permettant \n" +
                "de débloquer les passages. A la fin du jeu les secondes restantes \n" +
                "sont converties en points. Le joueur gagnera 10 points par seconde\n" +
                "économisée. Libre au joueur de recommencer le jeu afin de battre \n" +
                "son record de points.\n\n" + 
                "VIII. Les obstacles\n\n" + 
                "Sur son parcours, le joueur devra éviter certains obstacles. Des \n" + 
                "arbres tombés sur la route qu’il devra éviter en sautant en utilisant\n" +
                "la commande de droite. A chaque fois que le joueur tombe à l’eau il\n" +
                "perdra 5 secondes. Il reprendra sa course là où il est tombé. Lorsque\n" +
                "le joueur marche dans la boue cela ralentit sa course. Le joueur \n" +
                "pourra s’il le souhaite sauter par-dessus des caisses abandonnées \n" +
                "sur le chemin.\n\n" +
                "IX. Attention\n\n" + 
                "Les réponses aux questions ne peuvent en aucun cas remplacer la\n" +
                "décision d’un Rav sur le plan de la Halakha. En cas de doute ou de \n" +
                "question nous contacter via le site "+
                "www.game-studio.example. Il \n" + 
                "est strictement interdit de jouer à Torah Game le jour du Shabbat et \n" +
                "les jours de fête. Dans le judaïsme le Shabbat ou les jours de fête \n" +
                "commencent la veille à la tombée de la nuit. Il est également interdit,\n" +
                "d’après la Halakha, de jouer à Torah Game dans des endroits impropres \n" +
                "comme la salle de bain ou les WC. Tizkou Lémitsvot.";
        }

        valeur = 0;
        // Needs a GUITexture on the same object, because the next line dereferences it.
        myGUITexture = gameObject.GetComponent<UnityEngine.GUITexture>();
	    // Offsets the inset by minus half the screen on each axis, so a screen-sized rectangle is
	    // centred on the object's position; on a 1024×768 screen the inset is (-512, -384, 1024,
	    // 768).
	    myGUITexture.pixelInset = new UnityEngine.Rect(UnityEngine.Screen.width / 2 - UnityEngine.Screen.width, UnityEngine.Screen.height / 2 - UnityEngine.Screen.height, UnityEngine.Screen.width, UnityEngine.Screen.height);
        //gestion de la police
        if (UnityEngine.Screen.width >= 800 && UnityEngine.Screen.width <1024)
        {
            // Widths 800–1023 get a 2250 row height, a window margin y of 1440/36 = 40 in integer
            // arithmetic, and a list margin y of 50.
            rowSize = new UnityEngine.Vector2 (0, 2250);
            windowMargin = new UnityEngine.Vector2(0, 1440 * 1 / 36);
            listMargin = new UnityEngine.Vector2(0, 50);
            mystyle.font = Android;
            styletitre.font = iphone4titre;
        }
        else if (UnityEngine.Screen.width >= 1024 && UnityEngine.Screen.width < 1200 && UnityEngine.Screen.height>=600)
        {
            // Widths 1024–1199 take this branch only when the height is at least 600; a shorter
            // screen in that width range falls to the else branch. Both margins are 1440/24 = 60.
            rowSize = new UnityEngine.Vector2(0, 3000);
            windowMargin = new UnityEngine.Vector2(0, 1440 * 1 / 24);
            listMargin = new UnityEngine.Vector2(0, 1440 * 1 / 24);
            mystyle.font = iphone4;
            styletitre.font = iphone4titre;
        }
            else if (UnityEngine.Screen.width >= 1200)
        {
            // Same as the branch above except listMargin.x is 100, which narrows the scroll view
            // by 200 pixels.
            rowSize = new UnityEngine.Vector2(0, 3000);
            windowMargin = new UnityEngine.Vector2(0, 1440 * 1 / 24);
            listMargin = new UnityEngine.Vector2(100, 1440 * 1 / 24);
            mystyle.font = iphone4;
            styletitre.font = iphone4titre;
        }
        else
        {
            // Reached for widths under 800 and for 1024–1199 wide screens under 600 high; it uses
            // the smaller fonts and a 1440 row height.
            mystyle.font = iphone3;
            styletitre.font = iphone3titre;
            windowMargin = new UnityEngine.Vector2(0, 17.1f);
            listMargin = new UnityEngine.Vector2(0, 26.54f);
            rowSize = new UnityEngine.Vector2(0, 1440);
        }
        
    }

    /// <summary>
    /// Loads the scene named "Menu"; the button argument is not used.
    /// </summary>
    public void onTouchUpInsideOptionsButton(object button)
    {
        UnityEngine.Application.LoadLevel("Menu");
    }

     public void OnGUI()
    {
        // Drawn before GUI.skin is set, with styletitre passed explicitly, starting at 40% of the
        // screen width and a tenth of its height.
        UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2.5f, UnityEngine.Screen.height / 10, UnityEngine.Screen.width, UnityEngine.Screen.height), "Instructions", styletitre);
        UnityEngine.GUI.skin = optionsSkin;
        // The window top sits at Screen.height/10, the same integer offset that TouchToRowIndex
        // subtracts, and its height is reduced by twice windowMargin.y. On 800×480 with a margin y
        // of 40 this gives Rect(0, 48, 800, 400).
        windowRect = new UnityEngine.Rect(windowMargin.x,UnityEngine.Screen.height/10,UnityEngine.Screen.width-2*windowMargin.x,UnityEngine.Screen.height-2*windowMargin.y);
		// Window id 0 with an empty title; DoWindow is called back to fill it, with coordinates
		// relative to windowRect.
		UnityEngine.GUI.Window(0,windowRect,DoWindow,string.Empty,mystyle);
    }

    // Update is called once per frame
    public void Update() 
    {
        // Track a single touch as a direct manipulation
        if (UnityEngine.Input.touchCount != 1)
        {
            // With zero or several touches there is no selection, and only the inertia code runs.
            selected = -1;

            // Handle inertia
            if (scrollVelocity != 0.0f)
            {
                // slow down over time
                float t = UnityEngine.Time.time - timeTouchPhaseEnded;
                // After the division t runs from 0 at release to 1 after inertiaDuration, and
                // Mathf.Lerp clamps it. For example, with a speed of 800 px/s, inertiaDuration 0.5
                // and 0.25 s after release, t is 0.5 and frameVelocity is 400, which moves the
                // list about 6.7 px in a 1/60 s frame.
                t /= inertiaDuration;
                float frameVelocity = UnityEngine.Mathf.Lerp(scrollVelocity, 0, t);
                scrollPosition.y += frameVelocity * UnityEngine.Time.deltaTime;
                // t is already a fraction, so the coast ends when the Lerp reaches zero speed.
                if (t >= 1)
                    scrollVelocity = 0;
            }
            // Returning here keeps the inertia code from running while a single touch is live.
            return;
        }

        UnityEngine.Touch touch = UnityEngine.Input.touches[0];
        if (touch.phase == UnityEngine.TouchPhase.Began)
        {
		        // Starts a possible tap by remembering the row under the finger, and stops any
		        // coasting so the list halts at once.
		        selected = TouchToRowIndex(touch.position);
            
                previousDelta = 0;
                scrollVelocity = 0;
        }
        else if (touch.phase == UnityEngine.TouchPhase.Canceled)
        {
            selected = -1;
            previousDelta = 0;
        }
        else if (touch.phase == UnityEngine.TouchPhase.Moved)
        {
            // Any movement cancels the tap, so a drag never selects a row.
            selected = -1;
            previousDelta = touch.deltaPosition.y;
            // Touch delta y is positive when the finger moves up the screen, and adding it
            // increases the scroll offset.
            scrollPosition.y += touch.deltaPosition.y;
        }
        else if (touch.phase == UnityEngine.TouchPhase.Ended)
        {
            // A tap released on a row only logs it; selected is cleared on a later frame once no
            // single touch remains.
            if (selected > -1)
            {
                UnityEngine.Debug.Log("Player selected row " + selected);
            }
            else
            {
                // Release speed is the last frame's movement divided by that frame's duration; for
                // example, 12 px over 0.016 s gives 750 px/s, which the inertia code fades out
                // starting from timeTouchPhaseEnded.
                scrollVelocity = touch.deltaPosition.y / touch.deltaTime;
                timeTouchPhaseEnded = UnityEngine.Time.time;
            }
        }
    }


      /// <summary>
      /// Runs inside GUI.Window on each OnGUI pass. It builds a scroll view covering windowRect
      /// minus listMargin on each side, draws the whole text page as one tall label, then draws the
      /// visible row buttons.
      /// </summary>
      public void DoWindow(int windowID)
    {
       
        // For example, a 1280×800 screen in the widest branch gives a 1280×680 window, and after
        // listMargin (100, 60) the available area is 1080×560.
        UnityEngine.Vector2 availableWindowSize = new UnityEngine.Vector2(windowRect.width-2*listMargin.x, windowRect.height-2*listMargin.y);
        UnityEngine.Rect displayedBoundaries = new UnityEngine.Rect(listMargin.x,listMargin.y,availableWindowSize.x, availableWindowSize.y);
        // Content height is numRows*rowSize.y; with rowSize.x set to 0 by Start there is no
        // horizontal range.
        UnityEngine.Rect scrollRect = new UnityEngine.Rect(0, 0, rowSize.x, numRows*rowSize.y);

        // BeginScrollView returns the offset after any use of its own scrollbars, so
        // scrollPosition is written here as well as in Update.
        scrollPosition = UnityEngine.GUI.BeginScrollView(
            displayedBoundaries,
            scrollPosition,
            scrollRect);

       
                // Each loop pass moves the row rectangle down by rowSize.y, skipped rows included,
                // so row i always sits at i*rowSize.y.
                UnityEngine.Rect rowRect = new UnityEngine.Rect(0, 0, rowSize.x, rowSize.y);
        // The label is placed in content coordinates with a height of five screens, so it scrolls
        // with the rows; its position depends on the screen size, not on the margins.
        UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 20 , UnityEngine.Screen.height / 4.5f, UnityEngine.Screen.width, 5*UnityEngine.Screen.height), text[textIndex], mystyle);
            
		for (int i = 0; i < numRows; i++)
        {
            
            // Reject rows outside visible boundaries.
            if (rowRect.yMax < scrollPosition.y || rowRect.yMin>scrollPosition.y+displayedBoundaries.height)
            {
                // Example with rowSize.y 3000, scrollPosition.y 4000 and a view height of 560: row
                // 0 ends at 3000 and is skipped, row 1 spans 3000–6000 and is drawn, and row 2
                // starts at 6000, past 4560, and is skipped.
                rowRect.y += rowSize.y;
                continue;
            }


            bool result = false;
            string caption = " " + i;
            // Make the currently selected row use a special style.
            if (i == selected)
            {
                result = UnityEngine.GUI.Button(rowRect, caption, rowSelectedStyle);
            }
            else
            {
				result = UnityEngine.GUI.Button(rowRect, caption, mystyle);
            }
			//gestion de la souris
            if (result && UnityEngine.Application.platform != UnityEngine.RuntimePlatform.IPhonePlayer)
            {
                // Button clicks are logged only on platforms other than iPhone, where taps are
                // handled by the touch code in Update.
                UnityEngine.Debug.Log("Player mouse-clicked on row " + i);
            }
            
            

            rowRect.y += rowSize.y;
        }        
       
        
        UnityEngine.GUI.EndScrollView();
    }

    // Returns the row index under the touch position.
   public int TouchToRowIndex(UnityEngine.Vector2 touchPos)
    {
        // Invert y
        float invertedY = UnityEngine.Screen.height - touchPos.y;
        // Account for current scroll position
        invertedY += scrollPosition.y;
        // Account for window position and size
        invertedY -= UnityEngine.Screen.height/10;
        
        // Account for list size within GUI.Window
        invertedY -= listMargin.y;

        // Account for row size
        int index = (int)(invertedY / rowSize.y);
        // Only the upper end is clamped, to the last row; touches above the list give negative
        // values.
        index = UnityEngine.Mathf.Min(index,numRows - 1);
        // On a 1280×800 screen with listMargin.y 60 and rowSize.y 3000, a touch at y 500 gives
        // 800−500 = 300, then −80 and −60 = 160, so row 0; with scrollPosition.y 4000 the total is
        // 4160, so row 1.
        return index;
    }
}
