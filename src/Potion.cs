/*
 * Creates a potion store item with a random name from its ten-entry list and a random price and
 * health value. It follows the same constructor-then-DisplayInfo pattern as Food, differing only
 * in names and number ranges.
 */
using System;

namespace GameChallenge
{
   internal class Potion : StoreItem
    {
           string[] possibleNames = new string[] {"Everlasting Elixer of Life","Purple Potion Spritzer","Draught of Life","Draught of Living Death",
        "Anit-Vampire Elixer","Arnold Palmer of Energy","Potion of Regeneration Acceleration","Bravery Juice","Galvinized Flask of Acidic Death",
        "Polyjuice Potion"};

        private int healthPoints;
        public string[] PossibleNames
        {
            get { return possibleNames; }

        }
            public int HealthPoints
        {
            get { return healthPoints; }
            set { healthPoints = value; }
        }

        public Potion()
        {
            int randomName = Program.randoms.Next(0, PossibleNames.Length);
            Name = PossibleNames[randomName];
            // Potions roll a price from 50 and health from 20. Both lower bounds sit above Food's,
            // so a potion costs more but restores at least as much health as the best food.
            Price = Program.randoms.Next(50,100);
           HealthPoints = Program.randoms.Next(20,35);

        }
            public void DisplayInfo()
        {
            Console.WriteLine("Name: " + Name);
            Console.WriteLine("Price: " + Price);
            Console.WriteLine("Health Points: " + HealthPoints);
            Console.WriteLine("Compatable Hero Type: " + CompatableHeroType);
        }
    }
}
