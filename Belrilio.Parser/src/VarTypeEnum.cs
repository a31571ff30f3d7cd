/*
 * Value types a variable can hold: scalars, strings, booleans, their array forms, or none.
 */
namespace Belrilio.Parser
{
    public enum VarTypeEnum
	{
        IInteger,
        IReal,
        IComplex,

        IString,
        IBoolean,

        IIntegerArray,
        IRealArray,
        IComplexArray,
        IStringArray,
        IBooleanArray,

        INoType
	}
}
