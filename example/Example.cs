using System;
using CalbeRia;

// Adds up the amounts given as arguments with the BCD library, prints the total on the
// printer and lights the terminal's indicator green.
public static class Example
{
    public static int Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.WriteLine("usage: Example.exe AMOUNT [AMOUNT ...]   (for example: Example.exe 120 80.50)");
            return 1;
        }

        var total = new WelbeTro.BCD_DATA();
        WelbeTro.Api.bcd_atobcd("0", total);
        foreach (string amount in args)
        {
            var value = new WelbeTro.BCD_DATA();
            WelbeTro.Api.bcd_atobcd(amount, value);
            WelbeTro.Api.bcd_add(total, value, total);
        }
        string sum = null;
        WelbeTro.Api.bcd_bcdtoa(total, ref sum, 40);
        Console.WriteLine("bcd_add of " + args.Length + " amounts: " + sum);

        string line = "TOTAL " + sum;
        Console.WriteLine("PRNOpen: " + PRNLIBCs.Api.PRNOpen());
        Console.WriteLine("PRNTextOut: " + PRNLIBCs.Api.PRNTextOut((uint)line.Length, line));
        Console.WriteLine("PRNClose: " + PRNLIBCs.Api.PRNClose());

        bool lit = ClbSysCs.Api.CLBSetIndicator(ClbSysCs.Def.CLB_LED_GREEN, 10, 1, 0);
        Console.WriteLine("CLBSetIndicator green: " + lit + ", CLBGetIndicator: " + ClbSysCs.Api.CLBGetIndicator());
        return 0;
    }
}
