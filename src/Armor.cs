/*
 * Builds a store armor item. The constructor sets it up once, with a name picked from its fixed
 * list and a random price and defense value. DisplayInfo prints those fields together with the
 * compatible hero type.
 */
using System;

namespace GameChallenge
{
    internal class Armor : StoreItem
    {
        string[] possibleNames = new string[]{"Titanium Plated Helmet","Rusty Metal Boots","Pure Gold Chest Piece","Alpaca Fur Body Suit","Full Armor with Onyx Inlay",
        "Pretty Pink Dress","Magical Robe","Orange Morph Suit","Copper Chestpiece","Chain Mail Chest Cover"};

        private int defensePoints;
        public string[] PossibleNames
        {
            get { return possibleNames; }

        }
        public int DefensePoints
        {
            get { return defensePoints; }
            set { defensePoints = value; }
        }

        public Armor()
        {
            // The name index is drawn from 0 up to the list length, so it always lands on one of
            // the ten names in possibleNames.
            int randomName = Program.randoms.Next(0, possibleNames.Length);
            Name = possibleNames[randomName];
            Price = Program.randoms.Next(200, 300);
            DefensePoints = Program.randoms.Next(50, 100);

        }
        public void DisplayInfo()
        {
            Console.WriteLine("Name: " + Name);
            Console.WriteLine("Price: " + Price);
            Console.WriteLine("Defense Points: " + DefensePoints);
            Console.WriteLine("Compatable Hero Type: " + CompatableHeroType);
        }
    }

}
