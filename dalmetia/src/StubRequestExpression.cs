namespace dalmetia.Expressions
{
    internal static class StubRequestExpression
    {
        internal static void CallOrder() { }
    }
}
