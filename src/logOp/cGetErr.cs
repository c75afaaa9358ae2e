namespace logOp
{
    /// <summary>
    /// Failing methods return this exact value, and tests compare against it exactly.
    /// </summary>
    public class cGetErr
    {
        // "not set / not computed": not 0, and far below any real result
        public const double DOUBLE_UNUSED = -999999.0;
    }
}
