/*
 * Builds a trinket with a random name and ability bonus, on top of the hero type the base
 * constructor has already drawn; DisplayInfo prints the four fields for the shop listing.
 */
using System;

namespace GameChallenge
{
    internal class Trinket : StoreItem
    {
        string[] possibleNames = new string[]{"Lucky Rabbit Foot","Silver Amulet","Ring of Focus","Owl Feather Charm","Jade Pendant",
        "Enchanted Compass","Bone Bracelet","Sapphire Earring","Runed Pebble","Golden Locket"};

        private int abilityPoints;
        public string[] PossibleNames
        {
            get { return possibleNames; }

        }
        public int AbilityPoints
        {
            get { return abilityPoints; }
            set { abilityPoints = value; }
        }

        public Trinket()
        {
            // Next excludes its upper bound, so indexes 0 to 9 cover all ten names.
            int randomName = Program.randoms.Next(0, PossibleNames.Length);
            Name = PossibleNames[randomName];
            // Trinkets cost 30 to 129, above their restock cost of 30. Ability runs from 10 to 29.
            Price = Program.randoms.Next(30, 130);
            AbilityPoints = Program.randoms.Next(10, 30);

        }
        public void DisplayInfo()
        {
            // The tests read listings back as these four lines in this order.
            Console.WriteLine("Name: " + Name);
            Console.WriteLine("Price: " + Price);
            Console.WriteLine("Ability Points: " + AbilityPoints);
            Console.WriteLine("Compatable Hero Type: " + CompatableHeroType);
        }
    }

}
