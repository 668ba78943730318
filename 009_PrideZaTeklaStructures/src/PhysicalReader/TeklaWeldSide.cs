namespace PrideZa.TeklaStructures.PhysicalReader
{
    // One side of a Tekla weld, above or below the reference line.
    internal readonly struct TeklaWeldSide
    {
        /// <summary>
        /// Size and effective throat are in millimetres; the mapper converts them to metres.
        /// </summary>
        public TeklaWeldSide(int teklaType, double size, double effectiveThroat)
        {
            TeklaType = teklaType;
            Size = size;
            EffectiveThroat = effectiveThroat;
        }

        public int TeklaType { get; }

        public double Size { get; }

        public double EffectiveThroat { get; }
    }
}
