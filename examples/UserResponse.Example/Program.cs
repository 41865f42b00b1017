/*
 * Builds user-facing responses from a shop-specific message type, whose code and one-letter level
 * select a text template, and prints them as JSON, including one carried by a thrown exception.
 */
using System;
using System.Collections.Generic;
using Melrinix.X.Common.UserResponse.Exceptions;
using Melrinix.X.Common.UserResponse.Models;
using Melrinix.X.Common.UserResponse.Utils;

public class ShopMessage : BaseMessage
{
    public ShopMessage(int code, string level = "e") : base(code, level) { }

    protected override Dictionary<int, string> ErrorMessages   => new() { [1] = "Something went wrong" };
    /// <summary>
    /// Placeholders {0} and {1} are filled in order from the data passed alongside the message, so
    /// A-77 and Oslo give "Order A-77 shipped to Oslo".
    /// </summary>
    protected override Dictionary<int, string> InfoMessages    => new() { [1] = "Order {0} shipped to {1}" };
    protected override Dictionary<int, string> WarningMessages => new() { [1] = "Stock of {0} is low" };
}

public class ShopException : MelrinixException
{
    public ShopException(BaseMessage message, IEnumerable<string> data) : base(message, data) { }
}

public static class Program
{
    public static void Main()
    {
        Console.WriteLine(new Response(new ShopMessage((int)Enums.BaseErrorCode.E1)).GetJson());
        Console.WriteLine(new Response(new ShopMessage(1, "i"), new[] { "A-77", "Oslo" }).GetJson());
        try
        {
            throw new ShopException(new ShopMessage(1, "w"), new[] { "B-12" });
        }
        catch (ShopException e)
        {
            // The exception message is the filled template text, here with B-12 in place of {0}.
            Console.WriteLine(e.Message);
            Console.WriteLine(e.Response.GetJson());
        }
    }
}
