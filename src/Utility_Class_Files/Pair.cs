namespace CalreRel
{
    /// <summary>
    /// Two values kept together, such as a maze cell's row and column. Equal when both values are equal.
    /// </summary>
    public class Pair<T1, T2>
    {
        public Pair(T1 first, T2 second)
        {
            First = first;
            Second = second;
        }

        public T1 First { get; set; }
        public T2 Second { get; set; }

        public override bool Equals(object obj)
        {
            Pair<T1, T2> other = obj as Pair<T1, T2>;
            return other != null && Equals(First, other.First) && Equals(Second, other.Second);
        }

        public override int GetHashCode()
        {
            return System.HashCode.Combine(First, Second);
        }
    }
}
