/*
 * Defines the customer hero who visits the store. The constructor picks a random name and hero
 * type from fixed lists and rolls money and combat stats from the shared Program.randoms
 * generator. Every property has a public setter, so DisplayInfo shows whatever values callers have
 * assigned since construction.
 */
using System;

namespace GameChallenge
{
   public class Customer
    {
       string[] possibleNames = new string[] {"Mr. Anderson","Paderon","Guizimoto","Korny","Alston","Quintero","Batanamar",
        "Haydorn","Montrunk","Condor","Dante","Kirk","Picard","The Seventeenth Duke of Persiai 7","Wilson","Nick Holden",
        "Barry Allen","Sonja","Juggernaught","Alexisondria Bearington"};
             /// <summary>
             /// PossibleHeroType.Length is 3, so the hero type index drawn in the constructor
             /// selects one of these three entries.
             /// </summary>
             string[] possibleHeroType = new string[] {"Mage","Warrior","Dwarf"};

        // these are all our properties (characteristics about the object we are making).
        private string name = "";
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private int money;
        public int Money
        {
            get { return money; }
            set { money = value; }

          }

        private string typeOfHero = "";
        public string TypeOfHero
        {
            get { return typeOfHero; }
            set { typeOfHero = value; }
        }

        public string[] PossibleNames
        {
            get { return possibleNames; }
        }
        public string[] PossibleHeroType
        {
            get { return possibleHeroType; }
        }

        private int health;
        public int Health
        {
            get { return health; }
            set { health = value; }
        }

        private int abilityPoints;
        public int AbilityPoints
        {
            get { return abilityPoints; }
            set { abilityPoints = value; }
        }
        
       private int defensePoints;
        public int DefensePoints
        {
            get { return defensePoints; }
            set { defensePoints = value; }
        }

        private int attackPoints;
        public int AttackPoints
        {
            get { return attackPoints; }
            set { attackPoints = value; }
        }

       
    
        public Customer()
        {
            //generates random numbers so it can initialize the properties randomly
            int randomName = Program.randoms.Next(0, PossibleNames.Length);
            // Both indexes use the array length as the upper bound so that they stay valid array
            // positions. With 20 names, the name index falls between 0 and 19.
            int randomHeroType = Program.randoms.Next(0, PossibleHeroType.Length);

            //initalize the first property
            Money = Program.randoms.Next(50, 400);
            Name = PossibleNames[randomName];
            TypeOfHero = PossibleHeroType[randomHeroType];
            Health = Program.randoms.Next(20, 50);
            AbilityPoints = Program.randoms.Next(10, 30);
            DefensePoints = Program.randoms.Next(5, 20);
            AttackPoints = Program.randoms.Next(10, 20);

        }
        /// <summary>
        /// Prints each stat on its own line, with Money labelled as Currency Available.
        /// </summary>
        public void DisplayInfo()
        {
            Console.WriteLine("Name: " + Name);
            Console.WriteLine("Type of Hero: " + TypeOfHero);
            Console.WriteLine("Health: " + Health);
            Console.WriteLine("Ability Points: " + AbilityPoints);
            Console.WriteLine("Defense Points: " + DefensePoints);
            Console.WriteLine("Attack Points: " + AttackPoints);
            Console.WriteLine("Currency Available: " + Money);
        }
    }
    
}
