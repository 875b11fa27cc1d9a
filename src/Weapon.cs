/*
 * Builds a weapon with a random name and attack bonus, on top of the hero type the base
 * constructor has already drawn; DisplayInfo prints the four fields for the shop listing.
 */
using System;

namespace GameChallenge
{
    internal class Weapon : StoreItem
    {
        string[] possibleNames = new string[]{"Rusty Longsword","Oak Quarterstaff","Double Bladed Axe","Elven Short Bow","Iron Warhammer",
        "Crystal Wand","Spiked Mace","Throwing Daggers","Steel Halberd","Flaming Scimitar"};

        private int attackPoints;
        public string[] PossibleNames
        {
            get { return possibleNames; }

        }
        public int AttackPoints
        {
            get { return attackPoints; }
            set { attackPoints = value; }
        }

        public Weapon()
        {
            // The upper bound is exclusive, so any of the ten names can be picked, index 0 through
            // 9.
            int randomName = Program.randoms.Next(0, PossibleNames.Length);
            Name = PossibleNames[randomName];
            // Weapons cost 100 to 199, above their restock cost of 100 and below armor. Attack
            // runs from 20 to 49.
            Price = Program.randoms.Next(100, 200);
            AttackPoints = Program.randoms.Next(20, 50);

        }
        public void DisplayInfo()
        {
            // Keep these labels and their order, since the tests parse listings line by line.
            Console.WriteLine("Name: " + Name);
            Console.WriteLine("Price: " + Price);
            Console.WriteLine("Attack Points: " + AttackPoints);
            Console.WriteLine("Compatable Hero Type: " + CompatableHeroType);
        }
    }

}
