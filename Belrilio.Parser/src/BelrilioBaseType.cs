/*
 * Wraps a value's source text with a VarTypeEnum tag: each subclass constructor stores the text
 * through SetValue and then sets the tag, and callers read both back with GetString and GetType.
 * No subclass parses or checks the text, so "abc" can be held as an integer.
 */
namespace Belrilio.Parser {
    public abstract class BelrilioBaseType {
        public virtual void SetValue(string value) {
            mValue = value;
        }

        public virtual string GetString() {
            return mValue;
        }

        public VarTypeEnum GetType() {
            return mType;
        }

        /// <summary>
        /// Raw text as given to SetValue; GetString returns it unchanged unless a subclass
        /// overrides either method.
        /// </summary>
        protected string        mValue;
        protected VarTypeEnum   mType;
    }

    public class BelrilioIntegerType : BelrilioBaseType {
        public BelrilioIntegerType(string value) {
            SetValue(value);
            mType = VarTypeEnum.IInteger;
        }
    }

    public class BelrilioRealType : BelrilioBaseType {
        public BelrilioRealType(string value) {
            SetValue(value);
            mType = VarTypeEnum.IReal;
        }
    }

    public class BelrilioComplexType : BelrilioBaseType {
        public BelrilioComplexType(string value) {
            SetValue(value);
            mType = VarTypeEnum.IComplex;
        }
    }

    public class BelrilioStringType : BelrilioBaseType {
        public BelrilioStringType(string value) {
            SetValue(value);
            mType = VarTypeEnum.IString;
        }
    }

    public class BelrilioBooleanType : BelrilioBaseType {
        public BelrilioBooleanType(string value) {
            SetValue(value);
            mType = VarTypeEnum.IBoolean;
        }
    }

    public class BelrilioArrayType : BelrilioBaseType {
        /// <summary>
        /// Unlike the other subclasses, the tag is whatever the caller passes, so GetType on an
        /// array reports that value.
        /// </summary>
        public BelrilioArrayType(string value, VarTypeEnum type) {
            SetValue(value);
            mType = type;
        }
    }
}
