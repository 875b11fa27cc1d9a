using System.Text.RegularExpressions;
using Xunit;
using Xunit.Sdk;

namespace GameChallenge.Tests;

/// <summary>
/// Each test plays the built game in a terminal. Customers and items are random, so a test reads
/// them off the screen and turns customers away until one fits what it needs.
/// </summary>
public class GameTests
{
    record Item(string Slot, string Name, int Price, int Points, string HeroType);

    // Menus, by index. Main: Open Shop, Check Inventory, Earnings, Exit. Shop: Weapons, Armor,
    // Trinket, Potions, Food, Turn Customer Away, Go Back. Inventory: the five kinds, Go Back.
    static void Choose(TerminalGame game, int index) => game.Send([.. Enumerable.Repeat("Down", index), "Enter"]);

    static TerminalGame StartAtMainMenu()
    {
        var game = new TerminalGame();
        try
        {
            game.WaitFor("Please Press Enter to Begin the Shopkeeper Game");
            game.Send("Enter");
            game.WaitFor("-Exit");
            return game;
        }
        catch
        {
            game.Dispose();
            throw;
        }
    }

    static string Text(string screen, string label) => Regex.Match(screen, "^" + label + ": (.+)$", RegexOptions.Multiline).Groups[1].Value;

    static int Number(string screen, string label) => int.Parse(Text(screen, label));

    static int SecondsLeft(string screen)
    {
        var left = Regex.Match(screen, @"You have (\d+) minutes and (\d+) seconds left");
        return 60 * int.Parse(left.Groups[1].Value) + int.Parse(left.Groups[2].Value);
    }

    /// <summary>From the shop screen, opens the listing of one kind and reads its items.</summary>
    static List<Item> List(TerminalGame game, int kind)
    {
        Choose(game, kind);
        game.WaitFor("Please select which");
        Thread.Sleep(300); // the items are written right after the heading
        return Regex.Matches(game.Screen(), @"^(\d)\.\nName: (.+)\nPrice: (\d+)\n[A-Za-z ]+: (\d+)\nCompatable Hero Type: (\w+)$", RegexOptions.Multiline)
            .Select(m => new Item(m.Groups[1].Value, m.Groups[2].Value, int.Parse(m.Groups[3].Value), int.Parse(m.Groups[4].Value), m.Groups[5].Value))
            .ToList();
    }

    static void ContinueToMenu(TerminalGame game)
    {
        game.WaitFor("Please press enter to continue");
        game.Send("Enter");
        game.WaitFor("-Go Back");
    }

    static void TurnAway(TerminalGame game, string name)
    {
        Choose(game, 5);
        game.WaitFor(name + " has left the store.");
        game.Send("Enter");
        game.WaitFor("-Go Back");
    }

    /// <summary>
    /// From the shop screen, turns customers away until one fits and the listing of the kind fits
    /// them; returns with that listing open, and the shop screen that showed the customer. The
    /// callers ask only for what leaves every slot refused when it does not fit, so slot 1 then
    /// leaves the listing without a sale.
    /// </summary>
    static (string Shop, List<Item> Items) Find(TerminalGame game, int kind, Func<string, bool> customerFits, Func<string, List<Item>, bool> itemsFit)
    {
        for (var tries = 0; tries < 60; tries++)
        {
            var shop = game.Screen();
            if (customerFits(shop))
            {
                var items = List(game, kind);
                if (itemsFit(shop, items)) return (shop, items);
                game.Type("1");
                ContinueToMenu(game);
            }
            TurnAway(game, Text(shop, "Name"));
        }
        throw new XunitException("no customer fitted");
    }

    /// <summary>Finds an item of the kind that the customer can use and afford.</summary>
    static (string Shop, Item Item) FindSale(TerminalGame game, int kind)
    {
        bool sellable(string screen, Item item) => item.HeroType == Text(screen, "Type of Hero") && item.Price <= Number(screen, "Currency Available");
        var (shop, items) = Find(game, kind, _ => true, (screen, items) => items.Any(item => sellable(screen, item)));
        return (shop, items.First(item => sellable(shop, item)));
    }

    [Fact]
    public void StartMenusAndExit()
    {
        using var game = StartAtMainMenu();
        var menu = game.Screen();
        Assert.Contains("-Open Shop\n-Check Inventory\n-Earnings\n-Exit", menu);
        Assert.Matches(@"You have \d+ minutes and \d+ seconds left to make money before curfew", menu);
        game.Send("x");
        game.WaitFor("Stop that, please use the arrow keys.");
        // Down four times wraps back to Open Shop, and Up from there wraps to Exit.
        game.Send("Down", "Down", "Down", "Down", "Up", "Enter");
        var end = game.WaitFor("Your game has ended!");
        Assert.Contains("a total of 0 currency vouchers", end);
        game.Send("Enter");
        for (var i = 0; i < 100 && game.IsRunning; i++) Thread.Sleep(100);
        Assert.False(game.IsRunning);
    }

    [Theory]
    [InlineData(0, "Attack Points")]
    [InlineData(1, "Defense Points")]
    [InlineData(2, "Ability Points")]
    [InlineData(3, "Health")]
    [InlineData(4, "Health")]
    public void SellingRaisesTheStatTakesTheMoneyAndGivesTime(int kind, string stat)
    {
        using var game = StartAtMainMenu();
        Choose(game, 0);
        game.WaitFor("-Go Back");
        var (before, item) = FindSale(game, kind);
        game.Type(item.Slot);
        game.WaitFor("You have successfully sold " + item.Name);
        game.Send("Enter");
        var after = game.WaitFor("-Go Back");
        Assert.Equal(Number(before, stat) + item.Points, Number(after, stat));
        Assert.Equal(Number(before, "Currency Available") - item.Price, Number(after, "Currency Available"));
        Assert.True(SecondsLeft(after) > SecondsLeft(before), "a sale gives 15 seconds");
        List(game, kind);
        game.Type(item.Slot);
        game.WaitFor("There is not an item available in that place");
    }

    [Fact]
    public void BadSelectionsAnotherHeroTypeAndTooDearAreRefused()
    {
        using var game = StartAtMainMenu();
        Choose(game, 0);
        game.WaitFor("-Go Back");
        // Armor costs 200 to 299, so a customer with less can buy none of it. One customer may
        // not do for both refusals, as all five pieces may be for one hero type.
        bool poor(string screen) => Number(screen, "Currency Available") < 200;
        var (shop, armor) = Find(game, 1, poor, (screen, items) => items.Any(item => item.HeroType != Text(screen, "Type of Hero")));
        game.Type("abc");
        game.WaitFor("abc\nYou have not made a valid selection");
        game.Type("9");
        game.WaitFor("9\nYou have not made a valid selection");
        game.Type(armor.First(item => item.HeroType != Text(shop, "Type of Hero")).Slot);
        game.WaitFor("This customer is not properly trained for this item");
        ContinueToMenu(game);
        (shop, armor) = Find(game, 1, poor, (screen, items) => items.Any(item => item.HeroType == Text(screen, "Type of Hero")));
        game.Type(armor.First(item => item.HeroType == Text(shop, "Type of Hero")).Slot);
        game.WaitFor("Your customer does not have enough money");
        ContinueToMenu(game);
        Choose(game, 6);
        game.WaitFor("-Exit");
        Choose(game, 2);
        game.WaitFor("You have made $0 by selling 0 items.");
    }

    [Fact]
    public void TurningACustomerAwayBringsInANewOne()
    {
        using var game = StartAtMainMenu();
        Choose(game, 0);
        var stats = @"Name: [\s\S]*Currency Available: \d+";
        var before = Regex.Match(game.WaitFor("-Go Back"), stats).Value;
        TurnAway(game, Text(before, "Name"));
        Assert.NotEqual(before, Regex.Match(game.Screen(), stats).Value);
    }

    [Fact]
    public void RestockRefillsTheEmptiedSlotsAtTheirCost()
    {
        using var game = StartAtMainMenu();
        Choose(game, 1);
        game.WaitFor("-Go Back");
        Choose(game, 0);
        game.WaitFor("Your stock of weapons is currently full");
        ContinueToMenu(game);
        Choose(game, 5);
        game.WaitFor("-Exit");
        Choose(game, 0);
        game.WaitFor("-Go Back");
        var (_, food) = FindSale(game, 4);
        game.Type(food.Slot);
        game.WaitFor("You have successfully sold");
        ContinueToMenu(game);
        Choose(game, 6);
        game.WaitFor("-Exit");
        Choose(game, 1);
        game.WaitFor("-Go Back");
        Choose(game, 4);
        game.WaitFor("You currently have 1 empty spaces for food");
        Choose(game, 1);
        game.WaitFor("You have chosen to continue without restocking your food.");
        ContinueToMenu(game);
        Choose(game, 4);
        game.WaitFor("You currently have 1 empty spaces for food");
        Choose(game, 0);
        game.WaitFor("You have restocked your food by adding 1 food items");
        ContinueToMenu(game);
        Choose(game, 4);
        game.WaitFor("Your stock of food is currently full");
        ContinueToMenu(game);
        Choose(game, 5);
        game.WaitFor("-Exit");
        Choose(game, 2);
        game.WaitFor("You have made $" + (food.Price - 10) + " by selling 1 items.");
    }
}
