namespace CSharpUtilities
{
    /// <summary>
    /// Two values kept together, such as a sort field's value getter (First) and its order (Second).
    /// </summary>
    public class Pair<TFirst, TSecond>
    {
        public Pair(TFirst first, TSecond second)
        {
            First = first;
            Second = second;
        }

        public TFirst First { get; set; }

        public TSecond Second { get; set; }
    }
}
