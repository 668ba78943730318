using PrideZa.Translation;
using System;

namespace PrideZa.CssData.Shapes
{
    /// <summary>
    /// ShapeConcreteI type
    /// </summary>
    public sealed record ShapeConcreteI(double H, double Bh, double Bs, double Ts, double Th, double Tw) : ICssShape
    {
        /// <summary>
        /// Parsed once when the type initializes, so every instance shares this identifier.
        /// </summary>
        public static readonly Guid Id = Guid.Parse("{77691a10-49f7-4126-ac1a-57f85829b4f5}");

        public static readonly string TypeName = Resources.CssTypeNavigator_ishape;

        /// <summary>
        /// The shape takes exactly one material, in the concrete slot.
        /// </summary>
        public static readonly MaterialSlotType[]? MaterialSlots = new[]
        {
            MaterialSlotType.Concrete
        };

        /// <summary>
        /// Chains to the primary constructor with all six dimensions zero.
        /// </summary>
        public ShapeConcreteI()
            : this(0, 0, 0, 0, 0, 0)
        {
        }

        /// <inheritdoc />
        public string GetDefaultName(CssStringFormatter f)
        {
            // Only H and Bh appear in the name, and F0 prints each value returned by Length() with
            // no decimals, so 1234.6 shows as 1235.
            return f.Format($"I Shape {H.Length():F0}, {Bh.Length():F0}");
        }
    }

    /// <summary>
    /// ShapeConcreteIHaunched type
    /// </summary>
    public sealed record ShapeConcreteIHaunched(double Btf, double Bbf, double H, double Htf, double Hbf, double Bw, double Htfh, double Hbfh) : ICssShape
    {
        public static readonly Guid Id = Guid.Parse("{d0a092a5-748c-491e-a5d5-de9dfaf188db}");

        public static readonly string TypeName = Resources.CssTypeNavigator_ihaunch;

        public static readonly MaterialSlotType[]? MaterialSlots = new[]
        {
            MaterialSlotType.Concrete
        };

        /// <summary>
        /// All eight dimensions start at zero.
        /// </summary>
        public ShapeConcreteIHaunched()
            : this(0, 0, 0, 0, 0, 0, 0, 0)
        {
        }

        /// <inheritdoc />
        public string GetDefaultName(CssStringFormatter f)
        {
            // Names the shape by H, Bw and Bbf alone; flange and haunch heights are left out.
            return f.Format($"I Shape with haunch {H.Length():F0}, {Bw.Length():F0}, {Bbf.Length():F0}");
        }
    }

    /// <summary>
    /// ShapeConcreteIHaunchChamfer type
    /// </summary>
    public sealed record ShapeConcreteIHaunchChamfer(double Bbf, double Hbf, double Hbfh, double Bw, double H, double Htfh, double Htf, double Btf, double Bwh) : ICssShape
    {
        public static readonly Guid Id = Guid.Parse("{3622f208-386a-4e5d-91fd-cf69e00f1ab9}");

        public static readonly string TypeName = Resources.CssTypeNavigator_TooltipBeamShapeIHaunchChamfer;

        public static readonly MaterialSlotType[]? MaterialSlots = new[]
        {
            MaterialSlotType.Concrete
        };

        public ShapeConcreteIHaunchChamfer()
            : this(0, 0, 0, 0, 0, 0, 0, 0, 0)
        {
        }

        /// <inheritdoc />
        public string GetDefaultName(CssStringFormatter f)
        {
            // Uses the same H, Bw and Bbf summary as the haunched shape, so Btf, Htf and Bwh do
            // not change the name.
            return f.Format($"I Shape with haunch {H.Length():F0}, {Bw.Length():F0}, {Bbf.Length():F0}");
        }
    }
}
