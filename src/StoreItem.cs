namespace GameChallenge
{
    /// <summary>
    /// Base of every item the store sells. It draws the hero type the item suits from the same
    /// three types that customers have, so the items themselves never set it.
    /// </summary>
    internal class StoreItem
    {
        string[] possibleHeroType = new string[] {"Mage","Warrior","Dwarf"};

        private string name = "";
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private int price;
        public int Price
        {
            get { return price; }
            set { price = value; }
        }

        private string compatableHeroType = "";
        public string CompatableHeroType
        {
            get { return compatableHeroType; }
            set { compatableHeroType = value; }
        }

        public StoreItem()
        {
            int randomHeroType = Program.randoms.Next(0, possibleHeroType.Length);
            CompatableHeroType = possibleHeroType[randomHeroType];
        }
    }

}
