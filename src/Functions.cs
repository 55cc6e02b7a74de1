namespace ProcessKill
{
    class Functions
    {
        public static long Factorial(int n)
        {
            // Out-of-range inputs are signalled with negative values: -1 for negative n, -2 above
            // 20.
            if (n < 0) return -1;
            else if (n > 20) return -2;
            else if (n == 0) return 1;
            else
            {
                long result = 1;
                for (int i = 1; i <= n; i++)
                {
                    result = result * i;
                }
                return result;
            }
        }
    }
}
