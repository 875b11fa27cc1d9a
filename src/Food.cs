/*
 * Creates a food store item whose name, price and health value are drawn in the constructor from
 * the shared Program.randoms generator; DisplayInfo then prints them with the compatible hero
 * type.
 */
using System;

namespace GameChallenge
{
    internal class Food : StoreItem
    {
        string[] possibleNames = new string[]{"Funky Cheese","Strawberry Lemonade","Fresh Blackberries","BBQ Chicken Wings","Breaded Okra",
        "Bananas","Grapes","Stale Bread","12oz Chocolate Bar","Green Eggs and Ham"};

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

        public Food()
        {
            int randomName = Program.randoms.Next(0, PossibleNames.Length);
            Name = PossibleNames[randomName];
            // Food uses the lowest ranges of the three item kinds. Price starts at 5, while
            // potions start at 50 and armor at 200, and health starts at 5.
            Price = Program.randoms.Next(5,80);
            HealthPoints = Program.randoms.Next(5,30);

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
