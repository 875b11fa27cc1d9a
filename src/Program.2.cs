/*
 * Runs a timed console shop game. After a title screen, the player sells stock to customers,
 * restocks empty slots, or views earnings until a stopwatch passes a deadline. Everything lives in
 * static fields: the store's five stock arrays, the current customer, net earnings, the sales
 * count and the deadline itself, and every screen reads and writes them directly. Menu is the
 * shared arrow-key selector. MainLoop, ShopOpen and InventoryCheck each re-test the stopwatch
 * against gameTime, and every sale moves gameTime later. End terminates the process, and every
 * path out of MainLoop calls it, so MainLoop never returns to whoever called it.
 */
using System;
using System.Diagnostics;

namespace GameChallenge
{
    class Program
    {
        public static Random randoms = new Random();
        /// <summary>
        /// Entry order is tied to MainLoop's switch: index 0 opens the shop, 1 and 2 show inventory
        /// and earnings, and 3 ends the game, so reordering entries changes what each case runs.
        /// </summary>
        public static String[] mainMenu = { "Open Shop", "Check Inventory", "Earnings", "Exit" };
        public static String[] openShopMenu = { "Sell Weapon", "Sell Armor", "Sell Trinket", "Sell Potion", "Sell Food", "Turn Customer Away", "Close Shop" };
        /// <summary>
        /// ShopOpen uses this as its sell menu. Indexes 0 to 4 pick a category, 5 turns the
        /// customer away and 6 goes back to the main menu, matching ShopOpen's cases one for one.
        /// </summary>
        public static String[] inventoryMenu = { "Weapons", "Armor", "Trinket", "Potions", "Food", "Turn Customer Away", "Go Back" };
        /// <summary>
        /// InventoryCheck's category menu. Index 5 "Go Back" re-enters MainLoop rather than
        /// returning.
        /// </summary>
        public static String[] checkInventoryMenu = { "Weapons", "Armor", "Trinket", "Potions", "Food", "Go Back" };
        /// <summary>
        /// Restock prompts treat only index 0 as yes. Picking No, or a Menu that timed out and
        /// returned -1, both leave the stock unchanged.
        /// </summary>
        public static String[] yesNo = { "Yes", "No" };
        /// <summary>
        /// The one store sold from and refilled. A sold slot is set to null, and the Check methods
        /// count and refill exactly those null slots.
        /// </summary>
        public static Store openedStore = new Store();
        /// <summary>
        /// Stays the same across sales and is replaced only in TurnCustomerAway. Stat gains and
        /// money spent therefore build up on one customer until they are turned away.
        /// </summary>
        public static Customer currentCustomer = new Customer();
        /// <summary>
        /// Net takings: sale prices are added and restock costs subtracted with no floor.
        /// Restocking two empty weapon slots before any sale leaves it at -200.
        /// </summary>
        public static int earnedMoney=0;
        /// <summary>
        /// Counts completed sales only; failed attempts and restocks leave it unchanged.
        /// </summary>
        public static int itemsSold = 0;
        /// <summary>
        /// Started in MainLoop and compared with gameTime by every game loop and by Menu. End stops
        /// it so the final report shows the elapsed play time.
        /// </summary>
        public static Stopwatch time = new Stopwatch();
        /// <summary>
        /// Scratch values that Menu refreshes on every redraw to print the countdown; nothing else
        /// reads them.
        /// </summary>
        public static TimeSpan curTime = new TimeSpan();
        public static TimeSpan timeLeft = new TimeSpan();
        /// <summary>
        /// The deadline the stopwatch is measured against, not a fixed constant, because every
        /// completed sale adds bonusTime. With four sales the game runs until 6:00 elapsed.
        /// </summary>
        public static TimeSpan gameTime = new TimeSpan(0,5,0);
        /// <summary>
        /// Added to gameTime once per completed sale, in each of the five Sell methods.
        /// </summary>
        public static TimeSpan bonusTime = new TimeSpan(0, 0, 15);
        /// <summary>
        /// Shared last-key buffer, written by Menu and by every wait-for-Enter loop in the program.
        /// </summary>
        public static ConsoleKeyInfo input;

        /// <summary>
        /// Shows the title and waits for Enter. The clock starts only when MainLoop runs, so time
        /// spent on the title screen does not count against play time.
        /// </summary>
        static void Main(string[] args)
        {
            Console.SetWindowPosition(0, 0);
            Console.BackgroundColor = ConsoleColor.Cyan;
            Console.ForegroundColor = ConsoleColor.Black;
            Console.CursorVisible = false;
            // Each pass prints the four-line banner and then widens the indent by four spaces. The
            // five copies step right at 0, 4, 8, 12 and 16 spaces.
            String letterGap = "";
            for (int i = 0; i < 5; i++)
            {
                Console.WriteLine(letterGap+ " _    _   ____   __      ___   __    _    _   ____  ");
                Console.WriteLine(letterGap+"/ )  ( \\ (____) (  )    / __) /  \\  ( \\  / ) (____) ");
                Console.WriteLine(letterGap+"\\  /\\  /  )_)   / (_ /\\ ((__ ( (O)) /  \\/  \\  )_)   ");
                Console.WriteLine(letterGap+"(_/  \\_) (____) \\____ / \\___) \\__/  \\_)  (_/ (____) ");
                letterGap += "    ";
            } 
            // Drops the cyan background used by the banner before switching to the cyan-on-default
            // text used by every later screen.
            Console.ResetColor();
            Console.ForegroundColor = ConsoleColor.Cyan;
            Console.WriteLine("Please Press Enter to Begin the Shopkeeper Game");
            // ReadKey(true) does not echo the key, and any key other than Enter is ignored here.
            do
            {
                input = Console.ReadKey(true);
            }
            while (input.Key != ConsoleKey.Enter);
            MainLoop();
        }

        /// <summary>
        /// Runs the main menu until the deadline passes, then ends the game. ShopOpen and
        /// InventoryCheck also call this to go back, which nests a further copy of this loop inside
        /// theirs. Every way out of this method reaches End, which exits the process, so those
        /// calls never come back.
        /// </summary>
        public static void MainLoop()
        {
            // Starting a Stopwatch that is already running has no effect. Re-entering from
            // ShopOpen or InventoryCheck therefore keeps counting from the original start rather
            // than resetting the clock.
            time.Start();
            Console.Clear();
            while (time.Elapsed< gameTime)
            {
                // An expired deadline shows up as -1 here. No case runs, and the while test then
                // fails, leading to End below.
                int option = Menu(mainMenu);
                switch (option)
                {
                    case 0:
                        ShopOpen();
                        break;
                    case 1:
                        InventoryCheck();
                        break;
                    case 2:
                        EarningsCheck();
                        break;
                    // Exit ends the process immediately, even with time remaining.
                    case 3:
                        End();
                        break;
                }
            }
            // Reached once the stopwatch passes gameTime, which also covers a Menu that gave up at
            // the deadline.
            End();
        }

        /// <summary>
        /// Draws an arrow-key menu and returns the index chosen with Enter, from 0 to
        /// menuOptions.Length - 1. If time runs out before Enter is pressed, it returns -1, which
        /// matches no option, so callers take no action on it.
        /// </summary>
        public static int Menu(String[] menuOptions)
        {
            Console.WriteLine("Please select what you would like to do, then press enter.\r\n");
            // The row just below the prompt. Each frame is painted from here, so the countdown and
            // options overwrite the previous frame instead of scrolling.
            int start = Console.CursorTop;
            int selectedIndex = 0;
            bool selected = false;
            // Console.ReadKey blocks, so the deadline is tested and the countdown refreshed only
            // after each key press. An idle player stays in this loop past the deadline until a
            // key arrives.
            while(!selected && time.Elapsed < gameTime)
            {
                Console.ForegroundColor = ConsoleColor.Cyan;
                curTime = time.Elapsed;
                // Remaining time shrinks as the stopwatch runs but jumps up by bonusTime after
                // each sale, because gameTime itself moves.
                timeLeft = gameTime - curTime;

                Console.WriteLine("You have "+timeLeft.Minutes+" minutes and "+timeLeft.Seconds+" seconds left to make money before curfew");
                for (int i = 0; i < menuOptions.Length; i++)
                {
                    // The highlighted entry is drawn black on cyan, then the colours are reset.
                    // The next entry therefore starts from defaults before Cyan is set again.
                    if (i == selectedIndex)
                    {
                        Console.BackgroundColor = ConsoleColor.Cyan;
                        Console.ForegroundColor = ConsoleColor.Black;
                        Console.WriteLine("-" + menuOptions[i]);
                        Console.ResetColor();
                    }
                    else
                    {
                        Console.ForegroundColor = ConsoleColor.Cyan;
                        Console.WriteLine("-" + menuOptions[i]);
                    }
                }
                input = Console.ReadKey(true);
                switch (input.Key)
                {
                    // Up from the first entry wraps to the last: with four options, index 0
                    // becomes 3.
                    case ConsoleKey.UpArrow:
                        if(selectedIndex!=0)
                        {
                            selectedIndex--;
                        }
                        else
                        {
                            selectedIndex = menuOptions.Length-1;
                        }
                        break;
                    // Down from the last entry wraps back to index 0.
                    case ConsoleKey.DownArrow:
                        if(selectedIndex < menuOptions.Length-1)
                        {
                            selectedIndex++;
                        }
                        else
                        {
                            selectedIndex = 0;
                        }
                        break;
                    // Enter ends the loop even if the deadline passed while the key was awaited,
                    // so a chosen index can still be returned after time is up.
                    case ConsoleKey.Enter:
                        selected = true;
                        break;
                    // The warning prints below the option list, which the next frame does not
                    // repaint, so it stays visible while the player keeps using the menu.
                    default:
                        Console.WriteLine("Stop that, please use the arrow keys.");
                        System.Threading.Thread.Sleep(100);
                        break;
                }
                // Returns to the saved row so the next frame overdraws this one.
                Console.SetCursorPosition(0,start);
            }

            return selected ? selectedIndex : -1;
        }

        /// <summary>
        /// Stops the clock, prints the net earnings and total elapsed time, waits for Enter, then
        /// terminates the process with exit code 0. Because it never returns, nothing written after
        /// a call to End runs.
        /// </summary>
        public static void End()
        {
            time.Stop();
            Console.Clear();
            Console.ForegroundColor = ConsoleColor.Green;
            Console.WriteLine("Your game has ended!\r\n\r\n");
            // earnedMoney already has restock costs taken out. The elapsed time can exceed five
            // minutes when sales extended the deadline, or when the final key press came after it.
            Console.WriteLine("During this game you made a total of " + earnedMoney + " currency vouchers in " + time.Elapsed.Hours + " hours, " + time.Elapsed.Minutes + " minutes, and " + time.Elapsed.Seconds + " seconds.");
            Console.WriteLine("\r\n\r\nPress enter to exit the program.");
            do
            {
                input = Console.ReadKey(true);
            }
            while (input.Key != ConsoleKey.Enter);
            System.Environment.Exit(0);
        }

        /// <summary>
        /// Serves the current customer one sale attempt per pass until the deadline, reprinting the
        /// customer's stats each time so a sale's effect shows. Each Sell method and
        /// TurnCustomerAway returns here. A timed-out Menu matches no case, so the loop test ends
        /// this method and control falls back to MainLoop, whose own test then calls End.
        /// </summary>
        public static void ShopOpen()
        {
            while (time.Elapsed < gameTime)
            {
                Console.Clear();
                Console.WriteLine("A new customer has entered the shop!\r\n");
                Console.WriteLine("Current Customer Stats: \r\n");
                // Prints the shared currentCustomer. The "new customer" heading appears on every
                // pass, even while the same customer is still present.
                currentCustomer.DisplayInfo();
                Console.WriteLine("Please press select the item would you like to sell\r\nto help " + currentCustomer.Name + " with the long journey ahead, then press enter.\r\n");

                // Menu saves its cursor row after this text, so the customer's stats stay on
                // screen while the options redraw beneath them.
                int option = Menu(inventoryMenu);
                switch (option)
                {
                    case 0:
                        SellWeapon();
                        continue;
                    case 1:
                        SellArmor();
                        continue;
                    case 2:
                        SellTrinket();
                        continue;
                    case 3:
                        SellPotion();
                        continue;
                    case 4:
                        SellFood();
                        continue;
                    case 5:
                        TurnCustomerAway();
                        continue;
                    // Close Shop re-enters MainLoop instead of returning. Since MainLoop leaves
                    // only through End, the continue after it is never reached.
                    case 6:
                        MainLoop();
                        continue;
                }
            }
        }

        /// <summary>
        /// Replaces the shared customer with a fresh Customer, so the next ShopOpen pass shows new
        /// stats. Unbought stock stays in the store.
        /// </summary>
        public static void TurnCustomerAway()
        {
            Console.Clear();
            Console.WriteLine("You: \"I'm sorry " + currentCustomer.Name + ", I have nothing left here that can help you.\r\nI wish you peace and tranquility on your journey.\"");
            Console.WriteLine(currentCustomer.Name + ": \"I thank you for your time.\"\r\n\r\n");
            Console.WriteLine(currentCustomer.Name + " has left the store.\r\n\r\n");
            // The farewell lines above print the departing customer's name, so the replacement has
            // to come after them.
            currentCustomer = new Customer();
            Console.WriteLine("Please press enter to continue.");
            do
            {
                input = Console.ReadKey(true);
            }
            while (input.Key != ConsoleKey.Enter);
            Console.Clear();

        }

        /// <summary>
        /// Lists the weapon stock, reads a 1-based slot number from a typed line, and then either
        /// explains why the sale fails or completes it. On success the weapon's attack points go to
        /// the customer, its price moves from the customer's money to earnedMoney, the slot empties
        /// and the deadline moves out by bonusTime.
        /// </summary>
        public static void SellWeapon()
        {
            Console.Clear();
            Console.WriteLine("Please select which weapon you would like to sell to " + currentCustomer.Name + ".");
            // Null slots are skipped, so the printed numbers can have gaps, for example 1, 3, 4
            // when slot 2 was already sold.
            for (int i = 0; i < openedStore.CurWeapons.Length; i++)
            {
                if (openedStore.CurWeapons[i] != null)
                {
                    // Items the customer's hero type cannot use are drawn in dark blue. The colour
                    // goes back to cyan after each item, so only that entry is dimmed.
                    if (openedStore.CurWeapons[i].CompatableHeroType != currentCustomer.TypeOfHero)
                    {
                        Console.ForegroundColor = ConsoleColor.DarkBlue;
                    }
                    // Printed numbers are index plus one, matching the minus one applied to the
                    // typed number below.
                    Console.WriteLine("\r\n\r\n" + (i + 1) + ".");
                    openedStore.CurWeapons[i].DisplayInfo();
                    Console.ForegroundColor = ConsoleColor.Cyan;
                }
            }
            // Starts outside 0..4 so the loop cannot finish before a valid number has been typed.
            int selection = 10;
            do
            {
                String userSelection = Console.ReadLine();
                try
                {
                    // Typing 3 gives index 2. Text that is not a whole number, including a blank
                    // line, makes Convert.ToInt32 throw. The catch leaves selection at its
                    // previous invalid value, so both messages print and the loop reads again.
                    selection = Convert.ToInt32(userSelection) - 1;
                }
                catch (Exception)
                {
                    Console.WriteLine("You have not made a valid selection");
                }
                // Only indexes 0 to 4 are accepted, whether or not the slot holds an item. The
                // stock array must therefore have at least five slots; an empty slot is dealt with
                // after the loop.
                if (selection != 0 && selection != 1 && selection != 2 && selection != 3 && selection != 4)
                {
                    Console.WriteLine("You have not made a valid selection");
                }
            } while (selection != 0 && selection != 1 && selection != 2 && selection != 3 && selection != 4);
            // Checks run in order: empty slot, wrong hero type, then price. Only the first failing
            // reason is shown, and nothing changes on failure. A customer whose money equals the
            // price can buy, because only strictly less money is refused.
            if (openedStore.CurWeapons[selection] == null)
            {
                Console.Clear();
                Console.WriteLine("There is not an item available in that place, you may want to consider restocking the store.");
            }
            else if (openedStore.CurWeapons[selection].CompatableHeroType != currentCustomer.TypeOfHero)
            {
                Console.Clear();
                Console.WriteLine("This customer is not properly trained for this item, please make another selection.");
            }
            else if (currentCustomer.Money < openedStore.CurWeapons[selection].Price)
            {
                Console.Clear();
                Console.WriteLine("Your customer does not have enough money for this weapon, please make another selection.");
            }
            else
            {
                Console.Clear();
                Console.WriteLine("You have successfully sold " + openedStore.CurWeapons[selection].Name + " to " + currentCustomer.Name + ".");
                // The stat gain and both money moves read the slot before it is cleared. Setting
                // it to null first would make those reads fail.
                currentCustomer.AttackPoints += openedStore.CurWeapons[selection].AttackPoints;
                currentCustomer.Money -= openedStore.CurWeapons[selection].Price;
                earnedMoney += openedStore.CurWeapons[selection].Price;
                openedStore.CurWeapons[selection] = null;
                itemsSold++;
                // Each sale moves the deadline 15 seconds later, from 5:00 to 5:15 for the first
                // sale.
                gameTime = gameTime.Add(bonusTime);
            }
            Console.WriteLine("\r\n\r\nPlease press enter to continue.");
            do
            {
                input = Console.ReadKey(true);
            }
            while (input.Key != ConsoleKey.Enter);
            // Clears after Enter; ShopOpen also clears at the start of its next pass.
            Console.Clear();
        }

        /// <summary>
        /// Follows SellWeapon's list, read and check sequence over CurArmor, but a completed sale
        /// adds the armor's DefensePoints to the customer. It does not clear the screen after Enter
        /// and relies on ShopOpen's next pass to do so.
        /// </summary>
        public static void SellArmor()
        {
            Console.Clear();
            Console.WriteLine("Please select which armor you would like to sell to " + currentCustomer.Name + ".");
            for (int i = 0; i < openedStore.CurArmor.Length; i++)
            {
                if (openedStore.CurArmor[i] != null)
                {
                    if (openedStore.CurArmor[i].CompatableHeroType != currentCustomer.TypeOfHero)
                    {
                        Console.ForegroundColor = ConsoleColor.DarkBlue;
                    }
                    Console.WriteLine("\r\n\r\n" + (i + 1) + ".");
                    openedStore.CurArmor[i].DisplayInfo();
                    Console.ForegroundColor = ConsoleColor.Cyan;
                }
            }
            // Out-of-range start value, so the read loop below repeats until the typed number maps
            // to index 0 to 4.
            int selection = 10;
            do
            {
                String userSelection = Console.ReadLine();
                try
                {
                    // A typed 0 becomes -1 and a typed 6 becomes 5. Both fall outside the accepted
                    // range and the prompt repeats.
                    selection = Convert.ToInt32(userSelection) - 1;
                }
                catch (Exception)
                {
                    Console.WriteLine("You have not made a valid selection");
                }
                if (selection != 0 && selection != 1 && selection != 2 && selection != 3 && selection != 4)
                {
                    Console.WriteLine("You have not made a valid selection");
                }
            } while (selection != 0 && selection != 1 && selection != 2 && selection != 3 && selection != 4);
            // When any check fails, the customer and the stock stay as they were, and ShopOpen
            // offers its menu again after Enter.
            if (openedStore.CurArmor[selection] == null)
            {
                Console.Clear();
                Console.WriteLine("There is not an item available in that place, you may want to consider restocking the store.");
            }
            else if (openedStore.CurArmor[selection].CompatableHeroType != currentCustomer.TypeOfHero)
            {
                Console.Clear();
                Console.WriteLine("This customer is not properly trained for this item, please make another selection.");
            }
            else if (currentCustomer.Money < openedStore.CurArmor[selection].Price)
            {
                Console.Clear();
                Console.WriteLine("Your customer does not have enough money for this weapon, please make another selection.");
            }
            else
            {
                Console.Clear();
                Console.WriteLine("You have successfully sold " + openedStore.CurArmor[selection].Name + " to " + currentCustomer.Name + ".");
                currentCustomer.DefensePoints += openedStore.CurArmor[selection].DefensePoints;
                currentCustomer.Money -= openedStore.CurArmor[selection].Price;
                earnedMoney += openedStore.CurArmor[selection].Price;
                // This emptied slot is what CheckArmor later counts as a space to refill at 65
                // each.
                openedStore.CurArmor[selection] = null;
                itemsSold++;
                // Same 15-second extension as every other completed sale.
                gameTime = gameTime.Add(bonusTime);
            }
            Console.WriteLine("Please press enter to continue");
            do
            {
                input = Console.ReadKey(true);
            }
            while (input.Key != ConsoleKey.Enter);
        }

        /// <summary>
        /// Follows SellWeapon's flow over CurTrinkets, but a completed sale adds the trinket's
        /// AbilityPoints to the customer.
        /// </summary>
        public static void SellTrinket()
        {
            Console.Clear();
            Console.WriteLine("Please select which trinket you would like to sell to " + currentCustomer.Name + ".");
            for (int i = 0; i < openedStore.CurTrinkets.Length; i++)
            {
                if (openedStore.CurTrinkets[i] != null)
                {
                    if (openedStore.CurTrinkets[i].CompatableHeroType != currentCustomer.TypeOfHero)
                    {
                        Console.ForegroundColor = ConsoleColor.DarkBlue;
                    }
                    Console.WriteLine("\r\n\r\n" + (i + 1) + ".");
                    openedStore.CurTrinkets[i].DisplayInfo();
                    Console.ForegroundColor = ConsoleColor.Cyan;
                }
            }
            int selection = 10;
            do
            {
                String userSelection = Console.ReadLine();
                try
                {
                    // Only the number of a slot is typed; the arrow-key Menu is not used here, so
                    // the stopwatch is not checked while waiting for this line.
                    selection = Convert.ToInt32(userSelection) - 1;
                }
                catch (Exception)
                {
                    Console.WriteLine("You have not made a valid selection");
                }
                if (selection != 0 && selection != 1 && selection != 2 && selection != 3 && selection != 4)
                {
                    Console.WriteLine("You have not made a valid selection");
                }
            } while (selection != 0 && selection != 1 && selection != 2 && selection != 3 && selection != 4);
            // Hero-type matching applies to trinkets too; a dimmed trinket in the list fails at
            // the second check.
            if (openedStore.CurTrinkets[selection] == null)
            {
                Console.Clear();
                Console.WriteLine("There is not an item available in that place, you may want to consider restocking the store.");
            }
            else if (openedStore.CurTrinkets[selection].CompatableHeroType != currentCustomer.TypeOfHero)
            {
                Console.Clear();
                Console.WriteLine("This customer is not properly trained for this item, please make another selection.");
            }
            else if (currentCustomer.Money < openedStore.CurTrinkets[selection].Price)
            {
                Console.Clear();
                Console.WriteLine("Your customer does not have enough money for this weapon, please make another selection.");
            }
            else
            {
                Console.Clear();
                Console.WriteLine("You have successfully sold " + openedStore.CurTrinkets[selection].Name + " to " + currentCustomer.Name + ".");
                // Money moves by the trinket's price: a customer holding 50 who buys a trinket
                // priced 30 is left with 20, and earnedMoney rises by 30.
                currentCustomer.AbilityPoints += openedStore.CurTrinkets[selection].AbilityPoints;
                currentCustomer.Money -= openedStore.CurTrinkets[selection].Price;
                earnedMoney += openedStore.CurTrinkets[selection].Price;
                // Cleared only after every read of the slot above.
                openedStore.CurTrinkets[selection] = null;
                itemsSold++;
                gameTime = gameTime.Add(bonusTime);
            }
            Console.WriteLine("Please press enter to continue");
            do
            {
                input = Console.ReadKey(true);
            }
            while (input.Key != ConsoleKey.Enter);
        }

        /// <summary>
        /// Follows SellWeapon's flow over CurPotions, but a completed sale adds the potion's
        /// HealthPoints to the customer's Health.
        /// </summary>
        public static void SellPotion()
        {
            Console.Clear();
            Console.WriteLine("Please select which potion you would like to sell to " + currentCustomer.Name + ".");
            for (int i = 0; i < openedStore.CurPotions.Length; i++)
            {
                if (openedStore.CurPotions[i] != null)
                {
                    if (openedStore.CurPotions[i].CompatableHeroType != currentCustomer.TypeOfHero)
                    {
                        Console.ForegroundColor = ConsoleColor.DarkBlue;
                    }
                    Console.WriteLine("\r\n\r\n" + (i + 1) + ".");
                    openedStore.CurPotions[i].DisplayInfo();
                    Console.ForegroundColor = ConsoleColor.Cyan;
                }
            }
            int selection = 10;
            do
            {
                String userSelection = Console.ReadLine();
                try
                {
                    // A number such as 12 converts without error to index 11 and is then rejected
                    // by the range test below like any other out-of-range value.
                    selection = Convert.ToInt32(userSelection) - 1;
                }
                catch (Exception)
                {
                    Console.WriteLine("You have not made a valid selection");
                }
                if (selection != 0 && selection != 1 && selection != 2 && selection != 3 && selection != 4)
                {
                    Console.WriteLine("You have not made a valid selection");
                }
            } while (selection != 0 && selection != 1 && selection != 2 && selection != 3 && selection != 4);
            if (openedStore.CurPotions[selection] == null)
            {
                Console.Clear();
                Console.WriteLine("There is not an item available in that place, you may want to consider restocking the store.");
            }
            else if (openedStore.CurPotions[selection].CompatableHeroType != currentCustomer.TypeOfHero)
            {
                Console.Clear();
                Console.WriteLine("This customer is not properly trained for this item, please make another selection.");
            }
            else if (currentCustomer.Money < openedStore.CurPotions[selection].Price)
            {
                Console.Clear();
                Console.WriteLine("Your customer does not have enough money for this weapon, please make another selection.");
            }
            else
            {
                Console.Clear();
                Console.WriteLine("You have successfully sold " + openedStore.CurPotions[selection].Name + " to " + currentCustomer.Name + ".");
                // Potions and food both raise Health; only the source array differs between
                // SellPotion and SellFood.
                currentCustomer.Health += openedStore.CurPotions[selection].HealthPoints;
                currentCustomer.Money -= openedStore.CurPotions[selection].Price;
                earnedMoney += openedStore.CurPotions[selection].Price;
                // The emptied slot is counted by CheckPotion and refilled there at 20 each.
                openedStore.CurPotions[selection] = null;
                itemsSold++;
                gameTime = gameTime.Add(bonusTime);
            }
            Console.WriteLine("Please press enter to continue");
            do
            {
                input = Console.ReadKey(true);
            }
            while (input.Key != ConsoleKey.Enter);
        }

        /// <summary>
        /// Follows SellWeapon's flow over CurFood, and a completed sale adds the food's
        /// HealthPoints to the customer's Health.
        /// </summary>
        public static void SellFood()
        {
            Console.Clear();
            Console.WriteLine("Please select which food you would like to sell to " + currentCustomer.Name + ".");
            for (int i = 0; i < openedStore.CurFood.Length; i++)
            {
                if (openedStore.CurFood[i] != null)
                {
                    if (openedStore.CurFood[i].CompatableHeroType != currentCustomer.TypeOfHero)
                    {
                        Console.ForegroundColor = ConsoleColor.DarkBlue;
                    }
                    Console.WriteLine("\r\n\r\n" + (i + 1) + ".");
                    openedStore.CurFood[i].DisplayInfo();
                    Console.ForegroundColor = ConsoleColor.Cyan;
                }
            }
            int selection = 10;
            do
            {
                String userSelection = Console.ReadLine();
                try
                {
                    // Same parse-then-range handling as the other Sell methods: index = typed
                    // number - 1, accepted only from 0 to 4.
                    selection = Convert.ToInt32(userSelection) - 1;
                }
                catch (Exception)
                {
                    Console.WriteLine("You have not made a valid selection");
                }
                if (selection != 0 && selection != 1 && selection != 2 && selection != 3 && selection != 4)
                {
                    Console.WriteLine("You have not made a valid selection");
                }
            } while (selection != 0 && selection != 1 && selection != 2 && selection != 3 && selection != 4);
            if (openedStore.CurFood[selection] == null)
            {
                Console.Clear();
                Console.WriteLine("There is not an item available in that place, you may want to consider restocking the store.");
            }
            else if (openedStore.CurFood[selection].CompatableHeroType != currentCustomer.TypeOfHero)
            {
                Console.Clear();
                Console.WriteLine("This customer is not properly trained for this item, please make another selection.");
            }
            else if (currentCustomer.Money < openedStore.CurFood[selection].Price)
            {
                Console.Clear();
                Console.WriteLine("Your customer does not have enough money for this weapon, please make another selection.");
            }
            else
            {
                Console.Clear();
                Console.WriteLine("You have successfully sold " + openedStore.CurFood[selection].Name + " to " + currentCustomer.Name + ".");
                // Food and potions raise the same Health stat; only the stock array differs
                // between the two methods.
                currentCustomer.Health += openedStore.CurFood[selection].HealthPoints;
                currentCustomer.Money -= openedStore.CurFood[selection].Price;
                earnedMoney += openedStore.CurFood[selection].Price;
                // This slot is refilled only by CheckFood, at 10 per item.
                openedStore.CurFood[selection] = null;
                itemsSold++;
                // Same 15-second deadline extension as every other completed sale.
                gameTime = gameTime.Add(bonusTime);
            }
            Console.WriteLine("Please press enter to continue");
            do
            {
                input = Console.ReadKey(true);
            }
            while (input.Key != ConsoleKey.Enter);
        }

        /// <summary>
        /// Shows net earnings and the sale count. Because restock costs come out of earnedMoney,
        /// the figure can be below the sum of sale prices and even negative.
        /// </summary>
        public static void EarningsCheck()
        {
            Console.Clear();
            Console.WriteLine("You have made $" + earnedMoney + " by selling " + itemsSold + " items.\r\n\r\n");
            Console.WriteLine("Please press enter to continue");
            do
            {
                input = Console.ReadKey(true);
            }
            while (input.Key != ConsoleKey.Enter);
            Console.Clear();
        }

        /// <summary>
        /// Loops the restock category menu until the deadline. Each Check method returns here, Go
        /// Back re-enters MainLoop and does not come back, and a timed-out Menu matches no case and
        /// falls through to the loop test.
        /// </summary>
        public static void InventoryCheck()
        {
            Console.Clear();
            while (time.Elapsed < gameTime)
            {
                Console.Clear();
                int option = Menu(checkInventoryMenu);
                switch (option)
                {
                    case 0:
                        CheckWeapons();
                        break;
                    case 1:
                        CheckArmor();
                        break;
                    case 2:
                        CheckTrinkets();
                        break;
                    case 3:
                        CheckPotion();
                        break;
                    case 4:
                        CheckFood();
                        break;
                    case 5:
                        // Like Close Shop in ShopOpen, this nests a new MainLoop instead of
                        // returning, so the break after it is not reached.
                        MainLoop();
                        break;
                }
            }
        }

        /// <summary>
        /// Counts empty weapon slots and, if there are any, offers to fill all of them at 100 each.
        /// The cost is charged to earnedMoney without checking the balance. The offer is all or
        /// nothing; there is no way to refill only some of the slots.
        /// </summary>
        public static void CheckWeapons()
        {
            Console.Clear();
            Console.WriteLine();
            int emptyStock = 0;
            // A null entry marks a slot emptied by a sale.
            for (int i = 0; i < openedStore.CurWeapons.Length; i++)
            {
                if (openedStore.CurWeapons[i] == null)
                {
                    emptyStock++;
                }
            }
            // With no empty slots the method only shows a notice and never asks the yes/no
            // question.
            if (emptyStock == 0)
            {
                Console.Clear();
                Console.WriteLine("Your stock of weapons is currently full\r\n\r\n");
                Console.WriteLine("Please press enter to continue");
                do
                {
                    input = Console.ReadKey(true);
                }
                while (input.Key != ConsoleKey.Enter);
            }
            else
            {
                Console.WriteLine("You currently have " + emptyStock + " empty spaces for weapons, would you like to restock?\r\nThis will cost you 100 currency vouchers per item.\r\n\r\n");
                // Only index 0 (Yes) restocks. No, or -1 when time ran out at the prompt, takes
                // the else branch and charges nothing.
                int answer = Menu(yesNo);
                int added = 0;
                if (answer == 0)
                {
                    Console.Clear();
                    // Every null slot gets a new Weapon and costs 100, so three empty slots cost
                    // 300, and added ends equal to emptyStock.
                    for (int i = 0; i < openedStore.CurWeapons.Length; i++)
                    {
                        if (openedStore.CurWeapons[i] == null)
                        {
                            openedStore.CurWeapons[i] = new Weapon();
                            earnedMoney -= 100;
                            added++;
                        }
                    }
                    Console.WriteLine("You have restocked your weapons by adding " + added + " weapons to your store.\r\n\r\n");
                    Console.WriteLine("Please press enter to continue");
                    do
                    {
                        input = Console.ReadKey(true);
                    }
                    while (input.Key != ConsoleKey.Enter);
                }
                else
                {
                    Console.Clear();
                    Console.WriteLine("You have chosen to continue without restocking your weapons.\r\n\r\n");
                    Console.WriteLine("Please press enter to continue");
                    do
                    {
                        input = Console.ReadKey(true);
                    }
                    while (input.Key != ConsoleKey.Enter);
                }
            }
        }

        /// <summary>
        /// Same count-and-offer flow as CheckWeapons over CurArmor, charging 65 per refilled slot.
        /// </summary>
        public static void CheckArmor()
        {
            Console.Clear();
            Console.WriteLine();
            int emptyStock = 0;
            for (int i = 0; i < openedStore.CurArmor.Length; i++)
            {
                if (openedStore.CurArmor[i] == null)
                {
                    emptyStock++;
                }
            }
            if (emptyStock == 0)
            {
                Console.Clear();
                Console.WriteLine("Your stock of armor is currently full\r\n\r\n");
                Console.WriteLine("Please press enter to continue");
                do
                {
                    input = Console.ReadKey(true);
                }
                while (input.Key != ConsoleKey.Enter);
            }
            else
            {
                Console.WriteLine("You currently have " + emptyStock + " empty spaces for armor, would you like to restock?\r\nThis will cost you 65 currency vouchers per item.\r\n\r\n");
                int answer = Menu(yesNo);
                int added = 0;

                // Yes refills every empty armor slot at once: two empty slots cost 130, which can
                // take earnedMoney below zero.
                if (answer == 0)
                {
                    Console.Clear();
                    for (int i = 0; i < openedStore.CurArmor.Length; i++)
                    {
                        if (openedStore.CurArmor[i] == null)
                        {
                            // Each refill is a new Armor object, whatever Armor's constructor sets
                            // up.
                            openedStore.CurArmor[i] = new Armor();
                            earnedMoney -= 65;
                            added++;
                        }
                    }
                    Console.WriteLine("You have restocked your armor by adding " + added + " armor to your store.\r\n\r\n");
                    Console.WriteLine("Please press enter to continue");
                    do
                    {
                        input = Console.ReadKey(true);
                    }
                    while (input.Key != ConsoleKey.Enter);
                }
                else
                {
                    Console.Clear();
                    Console.WriteLine("You have chosen to continue without restocking your armor.\r\n\r\n");
                    Console.WriteLine("Please press enter to continue");
                    do
                    {
                        input = Console.ReadKey(true);
                    }
                    while (input.Key != ConsoleKey.Enter);
                }
            }
        }

        /// <summary>
        /// Same count-and-offer flow as CheckWeapons over CurTrinkets, charging 30 per refilled
        /// slot.
        /// </summary>
        public static void CheckTrinkets()
        {
            Console.Clear();
            Console.WriteLine();
            int emptyStock = 0;
            for (int i = 0; i < openedStore.CurTrinkets.Length; i++)
            {
                if (openedStore.CurTrinkets[i] == null)
                {
                    emptyStock++;
                }
            }
            if (emptyStock == 0)
            {
                Console.Clear();
                Console.WriteLine("Your stock of trinkets is currently full\r\n\r\n");
                Console.WriteLine("Please press enter to continue");
                do
                {
                    input = Console.ReadKey(true);
                }
                while (input.Key != ConsoleKey.Enter);
            }
            else
            {
                Console.WriteLine("You currently have " + emptyStock + " empty spaces for trinkets, would you like to restock?\r\nThis will cost you 30 currency vouchers per item.\r\n\r\n");
                int answer = Menu(yesNo);
                int added = 0;

                // Declining, or timing out at the prompt, leaves every trinket slot empty and
                // earnedMoney unchanged.
                if (answer == 0)
                {
                    Console.Clear();
                    for (int i = 0; i < openedStore.CurTrinkets.Length; i++)
                    {
                        if (openedStore.CurTrinkets[i] == null)
                        {
                            // Four empty slots cost 120 in total here, charged one slot at a time.
                            openedStore.CurTrinkets[i] = new Trinket();
                            earnedMoney -= 30;
                            added++;
                        }
                    }
                    Console.WriteLine("You have restocked your trinkets by adding " + added + " trinkets to your store.\r\n\r\n");
                    Console.WriteLine("Please press enter to continue");
                    do
                    {
                        input = Console.ReadKey(true);
                    }
                    while (input.Key != ConsoleKey.Enter);
                }
                else
                {
                    Console.Clear();
                    Console.WriteLine("You have chosen to continue without restocking your trinkets.\r\n\r\n");
                    Console.WriteLine("Please press enter to continue");
                    do
                    {
                        input = Console.ReadKey(true);
                    }
                    while (input.Key != ConsoleKey.Enter);
                }
            }
        }

        /// <summary>
        /// Same count-and-offer flow as CheckWeapons over CurPotions, charging 20 per refilled
        /// slot.
        /// </summary>
        public static void CheckPotion()
        {
            Console.Clear();
            Console.WriteLine();
            int emptyStock = 0;
            for (int i = 0; i < openedStore.CurPotions.Length; i++)
            {
                if (openedStore.CurPotions[i] == null)
                {
                    emptyStock++;
                }
            }
            if (emptyStock == 0)
            {
                Console.Clear();
                Console.WriteLine("Your stock of potions is currently full\r\n\r\n");
                Console.WriteLine("Please press enter to continue");
                do
                {
                    input = Console.ReadKey(true);
                }
                while (input.Key != ConsoleKey.Enter);
            }
            else
            {
                Console.WriteLine("You currently have " + emptyStock + " empty spaces for potions, would you like to restock?\r\nThis will cost you 20 currency vouchers per item.\r\n\r\n");
                int answer = Menu(yesNo);
                int added = 0;
                // Only Yes refills; each new Potion costs 20, so five empty slots cost 100.
                if (answer == 0)
                {
                    Console.Clear();
                    for (int i = 0; i < openedStore.CurPotions.Length; i++)
                    {
                        if (openedStore.CurPotions[i] == null)
                        {
                            openedStore.CurPotions[i] = new Potion();
                            earnedMoney -= 20;
                            added++;
                        }
                    }
                    Console.WriteLine("You have restocked your potions by adding " + added + " potions to your store.\r\n\r\n");
                    Console.WriteLine("Please press enter to continue");
                    do
                    {
                        input = Console.ReadKey(true);
                    }
                    while (input.Key != ConsoleKey.Enter);
                }
                else
                {
                    Console.Clear();
                    Console.WriteLine("You have chosen to continue without restocking your potions.\r\n\r\n");
                    Console.WriteLine("Please press enter to continue");
                    do
                    {
                        input = Console.ReadKey(true);
                    }
                    while (input.Key != ConsoleKey.Enter);
                }
            }
        }

        /// <summary>
        /// Same count-and-offer flow as CheckWeapons over CurFood, charging 10 per refilled slot.
        /// </summary>
        public static void CheckFood()
        {
            Console.Clear();
            Console.WriteLine();
            int emptyStock = 0;
            for (int i = 0; i < openedStore.CurFood.Length; i++)
            {
                if (openedStore.CurFood[i] == null)
                {
                    emptyStock++;
                }
            }
            if (emptyStock == 0)
            {
                Console.Clear();
                Console.WriteLine("Your stock of food is currently full\r\n\r\n");
                Console.WriteLine("Please press enter to continue");
                do
                {
                    input = Console.ReadKey(true);
                }
                while (input.Key != ConsoleKey.Enter);
            }
            else
            {
                Console.WriteLine("You currently have " + emptyStock + " empty spaces for food, would you like to restock?\r\nThis will cost 10 currency vouchers per item.\r\n\r\n");
                int answer = Menu(yesNo);
                int added = 0;
                // Only Yes refills; each new Food costs 10, so three empty slots cost 30.
                if (answer == 0)
                {
                    Console.Clear();
                    for (int i = 0; i < openedStore.CurFood.Length; i++)
                    {
                        if (openedStore.CurFood[i] == null)
                        {
                            // The filled slots become sellable again through SellFood on the next
                            // ShopOpen pass.
                            openedStore.CurFood[i] = new Food();
                            earnedMoney -= 10;
                            added++;
                        }
                    }
                    Console.WriteLine("You have restocked your food by adding " + added + " food items to your store.\r\n\r\n");
                    Console.WriteLine("Please press enter to continue");
                    do
                    {
                        input = Console.ReadKey(true);
                    }
                    while (input.Key != ConsoleKey.Enter);
                }
                else
                {
                    Console.Clear();
                    Console.WriteLine("You have chosen to continue without restocking your food.\r\n\r\n");
                    Console.WriteLine("Please press enter to continue");
                    do
                    {
                        input = Console.ReadKey(true);
                    }
                    while (input.Key != ConsoleKey.Enter);
                }
            }
        }
    }
}
