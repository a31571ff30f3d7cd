/*
 * Four transformer kinds: each one's Reset makes a new object of its own kind, passes it to
 * Transformer's InternalReset and returns what that gives back.
 */
namespace Belrilio300.DataTypes
{
    public class AutoTransformerWithTertiary : Transformer
    {
        public override SubNameplate Reset()
        {
            return InternalReset(new AutoTransformerWithTertiary());
        }
    }

    public class AutoTransformerWithoutTertiary : Transformer
    {
        public override SubNameplate Reset()
        {
            return InternalReset(new AutoTransformerWithoutTertiary());
        }
    }

    public class VoltageTransformer : Transformer
    {
        public override SubNameplate Reset()
        {
            return InternalReset(new VoltageTransformer());
        }
    }

    public class Reactor : Transformer
    {
        public override SubNameplate Reset()
        {
            return InternalReset(new Reactor());
        }
    }
}
