namespace GameChallenge
{
    /// <summary>
    /// The shop's shelves: five slots of each kind, all filled when the shop opens. A sale empties
    /// a slot (null) and restocking fills the empty ones again.
    /// </summary>
    internal class Store
    {
        private Weapon[] curWeapons = new Weapon[5];
        public Weapon[] CurWeapons
        {
            get { return curWeapons; }
        }

        private Armor[] curArmor = new Armor[5];
        public Armor[] CurArmor
        {
            get { return curArmor; }
        }

        private Trinket[] curTrinkets = new Trinket[5];
        public Trinket[] CurTrinkets
        {
            get { return curTrinkets; }
        }

        private Potion[] curPotions = new Potion[5];
        public Potion[] CurPotions
        {
            get { return curPotions; }
        }

        private Food[] curFood = new Food[5];
        public Food[] CurFood
        {
            get { return curFood; }
        }

        public Store()
        {
            for (int i = 0; i < 5; i++)
            {
                CurWeapons[i] = new Weapon();
                CurArmor[i] = new Armor();
                CurTrinkets[i] = new Trinket();
                CurPotions[i] = new Potion();
                CurFood[i] = new Food();
            }
        }
    }

}
