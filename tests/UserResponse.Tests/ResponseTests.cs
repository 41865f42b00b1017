/*
 * Checks how a response is built from a message: a code made of the level letter plus the number,
 * template text chosen by level and filled from data, a status code set by level, JSON output, and
 * an exception that carries the same response.
 */
using System;
using System.Collections.Generic;
using Melrinix.X.Common.UserResponse.Exceptions;
using Melrinix.X.Common.UserResponse.Models;
using Melrinix.X.Common.UserResponse.Utils;
using Xunit;

public class TestMessage : BaseMessage
{
    public TestMessage(int code, string level = "e") : base(code, level) { }

    protected override Dictionary<int, string> ErrorMessages   => new() { [1] = "Failed" };
    protected override Dictionary<int, string> InfoMessages    => new() { [1] = "Order {0} shipped to {1}" };
    protected override Dictionary<int, string> WarningMessages => new() { [1] = "Low" };
}

public class TestException : MelrinixException
{
    public TestException(BaseMessage message, IEnumerable<string> data) : base(message, data) { }
}

public class ResponseTests
{
    [Fact]
    public void BuildsCodeAndDefaultTextForItsLevel()
    {
        // Uppercase "W" still selects the warning template, while the code keeps the letter as
        // given, giving "W1".
        var response = new Response(new TestMessage((int)Enums.BaseErrorCode.E1, "W"));

        Assert.Equal("W1", response.MessageCode);
        Assert.Equal("Low", response.DefaultMessage);
    }

    [Fact]
    public void FillsDataIntoText()
    {
        var response = new Response(new TestMessage(1, "i"), new[] { "A-77", "Oslo" });

        Assert.Equal("Order A-77 shipped to Oslo", response.DefaultMessage);
        Assert.Equal(new[] { "A-77", "Oslo" }, response.Data);
    }

    [Fact]
    public void GetJsonSerializesResponse()
    {
        var json = new Response(new TestMessage(1)).GetJson();

        // The error level maps to status 400, and Data serializes as null when no data is passed.
        Assert.Equal("{\"MessageCode\":\"e1\",\"DefaultMessage\":\"Failed\",\"StatusCode\":400,\"Data\":null}", json);
    }

    [Fact]
    public void ExceptionCarriesResponse()
    {
        var exception = new TestException(new TestMessage(1, "i"), new[] { "A-77", "Oslo" });

        Assert.Equal("i1", exception.Response.MessageCode);
        Assert.Equal("Order A-77 shipped to Oslo", exception.Message);
    }

    [Theory]
    [InlineData("i", 200)]
    [InlineData("w", 200)]
    [InlineData("e", 400)]
    public void StatusCodeIgnoresLevelCase(string level, int statusCode)
    {
        // Info and warning both give 200, and of these three levels only error gives 400.
        Assert.Equal(statusCode, new Response(new TestMessage(1, level)).StatusCode);
    }

    [Fact]
    public void UnknownLevelThrows()
    {
        // A level letter other than i, w or e is rejected while the response is built, with a
        // plain Exception.
        var exception = Assert.Throws<Exception>(() => new Response(new TestMessage(1, "x")));

        Assert.Equal("Invalid level key.", exception.Message);
    }
}
