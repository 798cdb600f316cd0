/*
 * Stores two integers in ascending order. Each value constructor saves both arguments and then
 * calls Arrange, which swaps them when the first is larger, so (7, 3) becomes (3, 7). The
 * parameterless constructor sets both to zero.
 */
using System;

internal sealed partial class IntegerPair
{
    private int first;
    private int second;

    public IntegerPair(int first, int second)
    {
        this.first = first;
        this.second = second;

        Arrange( ref this.first, ref this.second ); 
    } // public IntegerPair with ints

    public IntegerPair(uint first, uint second)
    {
        // Convert.ToInt32 throws OverflowException for a uint above int.MaxValue, so no pair is
        // built for such input.
        this.first = global::System.Convert.ToInt32( first );
        this.second = global::System.Convert.ToInt32( second );

        Arrange( ref this.first, ref this.second ); 
    } // public IntegerPair with uints

    public IntegerPair()
    {
        this.first = this.second = 0;        
    } // public IntegerPair cons
} // class IntegerPair

internal sealed partial class IntegerPair
{
    // Puts the smaller value first.
    private static void Arrange(ref int first, ref int second)
    {
        if (first > second)
        {
            int value = first;
            first = second;
            second = value;
        }
    }
}
