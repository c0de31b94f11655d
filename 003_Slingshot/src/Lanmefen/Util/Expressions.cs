/*
 * Evaluates infix expressions over booleans, ints, floats and strings against a caller-supplied
 * dictionary of named variables. Eval drives the pipeline: Tokenize turns characters into tokens,
 * Compile reorders them into postfix order by comparing parenthesis depth and then operator
 * precedence, GenerateBytecode maps each token to an instruction, and Run executes the
 * instructions on a value stack whose top is the result. Variable holds a typed boxed value and
 * implements every operator, widening ints to floats when the operands are mixed. Each Eval call
 * builds a fresh instance and a fresh operator table, and variable tokens keep references to the
 * caller's Variable objects.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using UnityEngine;
namespace Lanmefen.Util
{
    /// <summary>
    /// Instances hold no fields; one is created per Eval only so that the private compile and run
    /// steps can be called.
    /// </summary>
    public class Expressions
    {
        /// <summary>
        /// Value kinds a Variable can hold; Type decides how the boxed Value is unboxed by AsInt,
        /// AsFloat and the operators.
        /// </summary>
        public enum SupportedParamTypes
        {
            Boolean,
            Int,
            Float,
            String,
        };

        // Element in the program tree(sequence of tokens) 
        private class Token
        {
            // Token type(operator,function,variable, constant, lparen, rparen, ..)
            public TokenType m_Type;

           // Name of the variable / function
            public string m_Name;

            // Value, if this token is a constant
            public Variable m_Value;

            /// <summary>
            /// A token is a CONSTANT carrying m_Value, a VARIABLE carrying both m_Name and the
            /// caller's Variable in m_Value, a FUNCTION carrying only m_Name for the operator table
            /// lookup, or a parenthesis or EMPTY marker carrying neither.
            /// </summary>
            public Token()
            {

            }

            public Token(TokenType type)
            {
                m_Type = type;
            }

            /// <summary>
            /// text is stored only for VARIABLE and FUNCTION tokens and dropped for every other
            /// type, so operator tokens get their name through TokenForIdentifier, which passes
            /// FUNCTION.
            /// </summary>
            public Token(TokenType type, string text)
            {
                m_Type = type;

                if( type == TokenType.VARIABLE || type == TokenType.FUNCTION )
                {
                    m_Name = text;                                      
                }

            }

            /// <summary>
            /// Constant tokens come from number and string literals and from the words true and
            /// false.
            /// </summary>
            public Token( Variable constant)
            {
                m_Type = TokenType.CONSTANT;
                m_Value = constant;
            }
        }

        /// <summary>
        /// The expression compiler does not use this; ComparisonOp maps each value to the matching
        /// Op method.
        /// </summary>
        public enum ComparisonType
        {
            Greater,
            GreaterEqual,
            Equal,
            LessEqual,
            Less,
            NotEqual,
        };

        /// <summary>
        /// Operation an instruction performs in ComputeFunction; OP_NOP is shared by the comma and
        /// unary plus, which leave the stack as it is.
        /// </summary>
        private enum OpCode
        {
            OP_ADD,
            OP_SUB,
            OP_MUL,
            OP_DIV,
            OP_UNARY_MINUS,
            OP_MIN,
            OP_MAX,
            OP_NOP,
            OP_ABS,
            OP_GT,
            OP_LT,
            OP_GE,
            OP_LE,
            OP_EQ,
            OP_NE,
            OP_AND,
            OP_OR,
            OP_UNARY_NOT,
        } ;

        private class Function
        {
            public Function()
            {
            }

            /// <summary>
            /// Precedence decides when Compile pops this operator to the output: higher binds
            /// tighter, e.g. * at 13 is emitted before + at 12.
            /// </summary>
            public Function( OpCode opCode, int precedence, int arity )
            {
                OpCode = opCode;
                Precedence = precedence;
                Arity = arity ;
            }

            public OpCode OpCode
            {
                get;
                private set;
            }

            public int Precedence
            {
                get;
                private set;
            }

            // Number of operands for this function ( 1 for unary minus/plus, 2 for addition/substraction )
            public int Arity
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// Lookup context for one compile: Variables is the caller's dictionary passed straight
        /// through, and Functions is the table built by SetupFunctions.
        /// </summary>
        private class CompileEnvironment
        {

            public CompileEnvironment()
            {
                
            }
            public Dictionary<string, Variable> Variables;

            public Dictionary<string, Function> Functions;

            // Convert an identifier to a new token
            public Token TokenForIdentifier( string identifier )
            {
                // Literal words are matched before variables, so a parameter named true or false
                // can never be reached; matching is case-sensitive, so True is looked up as a
                // variable instead.
                if( identifier == "true" )
                {
                    return new Token( new TempVariable (true));
                }

                if( identifier == "false" )
                {
                    return new Token(new TempVariable(false));
                }

                // Variables are checked before functions, so a parameter named min, max or abs
                // shadows that function. The token holds the dictionary's own Variable object, so
                // Run pushes whatever Value that object has when it executes.
                if ( Variables.ContainsKey( identifier ) )
                {
                    return new Token( TokenType.VARIABLE , identifier){ m_Value = Variables[ identifier]  } ;
                }

                if ( Functions.ContainsKey( identifier ) )
                {
                    return new Token( TokenType.FUNCTION , identifier ) ;
                }

            
                // Any word or symbol that is neither a literal, a variable nor an operator ends
                // compilation here, including single characters such as '.', '%' or '=' that have
                // no table entry.
                throw new Exception ("Unknown identifier : " + identifier);


            }

            /// <summary>
            /// Lets the tokenizer test whether two characters form one operator before falling back
            /// to a single character.
            /// </summary>
            public bool HasFunction( string funcName )
            {
                return Functions.ContainsKey(funcName);
            }

        }

        /// <summary>
        /// Concrete Variable used for literals and for every intermediate result; Name is left
        /// unset.
        /// </summary>
        public class TempVariable: Variable
        {
            public TempVariable()
            {
            }

            /// <summary>
            /// If valueString does not parse as type, Value ends up null while Type still says Int
            /// or Float; e.g. the digits 99999999999 exceed int range and give an Int with a null
            /// Value.
            /// </summary>
            public TempVariable(string valueString, SupportedParamTypes type)
            {
                Type = type;
                Value = StringToValue(valueString, type);
            }

            public TempVariable(bool val )
            {
                Type = SupportedParamTypes.Boolean;
                Value = val;
            }
            
        }

        /// <summary>
        /// String reader that helps us reading string character by character
        /// </summary>
        private class StringReader
        {
            /// <summary>
            /// Cursor over the source text; Position moves only forward through Read, and Preview
            /// never throws, returning '\0' outside the text.
            /// </summary>
            public StringReader(string content)
            {
                Content = content;
                Position = 0;
            }

            public string Content
            {
                get;
                private set;
            }


            public int Position
            {
                get;
                private set;
            }

            public void Read()
            {
                // Advancing past the end is allowed; EOS and Preview then report the end.
                ++Position;
            }

            /// <summary>
            /// offset is relative to Position; the tokenizer uses 0 for the current character and 1
            /// to look ahead for two-character operators.
            /// </summary>
            public char Preview( int offset )
            {
                int pos = Position + offset;

                if ( pos < 0 || pos >= Content.Length)
                {
                    return '\0';
                }
            
                return Content[ pos ] ;

            }

            // end of content?
            public bool EOS
            {
                get
                {
                    return Position < 0 || Position >= Content.Length;
                }
            }
        }

        /// <summary>
        /// One compiled & executable instruction
        /// </summary>
        class Instruction
        {
            /// <summary>
            /// Selects how Run treats the instruction: NUMBER and PUSH_VAR push Value, FUNCTION
            /// applies OpCode.
            /// </summary>
            public InstructionType Type;

            /// <summary>
            /// For PUSH_VAR this is the caller's Variable object itself, because Variable is a
            /// class and only the reference is stored.
            /// </summary>
            public Variable Value;

            // Used when the instruction if of a function type
            public OpCode OpCode;
        }

        /// <summary>
        /// Types of instruction
        /// </summary>
        private enum InstructionType
        {
            /// <summary>
            /// Literal constant; Run handles it in its default branch, which pushes Value just as
            /// PUSH_VAR does.
            /// </summary>
            NUMBER,
            PUSH_VAR,
            FUNCTION,
        }

        // A function stack item that helps us rearrange the expression
        private class FunctionStackItem: IComparable<FunctionStackItem >
        {
            /// <summary>
            /// Operator token waiting on the stack to be emitted into the postfix list.
            /// </summary>
            public Token Token;
            /// <summary>
            /// Copied from the operator table when the item is created.
            /// </summary>
            public int Precedence;

            // Parenthesis level
            public int ParLevel;

            public FunctionStackItem()
            {

            }

            public FunctionStackItem( Token t, int p , int pl)
            {
                Token = t;
                Precedence = p;
                ParLevel = pl;
            }

            /// <summary>
            /// Orders by parenthesis depth first and precedence second, so an operator inside
            /// deeper parentheses always ranks above one outside them whatever its precedence.
            /// Compile pops while the stacked item ranks at least as high as the new one, which
            /// groups equal precedence left to right: in 8-3-2 the first - is popped when the
            /// second arrives, giving 8 3 - 2 - = 3.
            /// </summary>
            public int CompareTo(FunctionStackItem f)
            {
                if( ParLevel != f.ParLevel )
                {
                    return ParLevel - f.ParLevel;
                }

                return Precedence - f.Precedence;
            }
        }

        /// <summary>
        /// abstract base class for std::string std::variant etc
        /// </summary>

        public abstract class Variable
        {
            /// <summary>
            /// A new variable is a String until Type is set; the results built by the operators
            /// always set Type explicitly.
            /// </summary>
            protected Variable()
            {
                Type = SupportedParamTypes.String;
            }

            public string Name
            {
                get;
                set;
            }

            public SupportedParamTypes Type
            {
                get;
                set;
            }

            /// <summary>
            /// Boxed bool, int, float or string matching Type, or null when a literal failed to
            /// parse.
            /// </summary>
            public object Value
            {
                get;
                set;
            }

            /// <summary>
            /// Parses strVal according to type and returns the boxed result, or null when parsing
            /// fails. Int parsing uses the current culture, while Float uses the invariant culture
            /// and accepts exponents and thousands separators, so "1,000.5" gives 1000.5 in any
            /// locale. The tokenizer itself only ever passes digits and one '.'.
            /// </summary>
            public static object StringToValue(string strVal, SupportedParamTypes type)
            {
                switch (type)
                {
                    case SupportedParamTypes.Boolean:
                        bool boolValue;
                        if (bool.TryParse(strVal, out boolValue))
                            return boolValue;
                        break;
                        
                    case SupportedParamTypes.Int:
                        int intValue;
                        if (int.TryParse(strVal, out intValue))
                            return intValue;
                        break;

                    case SupportedParamTypes.Float:
                        float floatValue;
                        if (float.TryParse(strVal, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out floatValue))
                            return floatValue;
                        break;

                    case SupportedParamTypes.String :
                        return strVal;

                }

                return null;
            }

            /// <summary>
            /// Booleans are not numeric here, so arithmetic on them throws.
            /// </summary>
            public bool IsNumeric()
            {
                return Type == SupportedParamTypes.Int || Type == SupportedParamTypes.Float;
            }

            // Cast / conversion methos
            public int AsInt()
            {
                // Floats are truncated toward zero by the cast, e.g. -2.7 gives -2; booleans map
                // to 1 and 0; strings throw.
                if (Type == SupportedParamTypes.Int)
                    return (int)Value;

                if (Type == SupportedParamTypes.Float)
                    return (int)(float)Value;

                if (Type == SupportedParamTypes.Boolean)
                    return ((bool)Value) ? 1 : 0;

                throw new Exception("Invalid cast from string to int");
            }

            public float AsFloat()
            {
                // Ints widen to float; booleans and strings throw.
                if (Type == SupportedParamTypes.Int)
                    return (int)Value;

                if (Type == SupportedParamTypes.Float)
                    return (float)Value;

                throw new Exception("Invalid cast from string/boolean to int");
            }

            public string AsString()
            {
                // A null Value, as left by a failed literal parse, prints as (null) instead of
                // throwing.
                return (Value != null) ? Value.ToString() : "(null)";
            }

            public static bool ComparisonOp(ComparisonType type, Variable l, Variable r)
            {
                // Dispatches to the matching Op method; a value outside the enum returns false.
                switch (type)
                {
                    case ComparisonType.Greater:
                        return OpGreater(l, r);

                    case ComparisonType.GreaterEqual:
                        return OpGreaterEq(l, r);

                    case ComparisonType.Equal:
                        return OpEqual(l, r);

                    case ComparisonType.LessEqual:
                        return OpLessEq(l, r);

                    case ComparisonType.Less:
                        return OpLess(l, r);

                    case ComparisonType.NotEqual:
                        return OpNotEq(l, r);

                    default:
                        return false;

                }
            }

            // comparison operators
            public static bool OpEqual(Variable l, Variable r)
            {

                // The == here compares the boxed objects by reference, so it is true for the same
                // box, e.g. a variable compared with itself, while two separately boxed equal ints
                // fall through to the conversions below.
                if (l.Type == r.Type && l.Value == r.Value)
                    return true;

                // Non-strict comparison
                if( l.Type == SupportedParamTypes.Float || r.Type == SupportedParamTypes.Float )
                    return Convert.ToSingle(l.Value) == Convert.ToSingle( r.Value  );

                // With no float present, an int on either side converts both with Convert.ToInt32,
                // so 3 == true compares 3 with 1; in both numeric branches Convert throws when a
                // string operand does not parse as a number. An int 2 equals a float 2.0 through
                // the float branch above.
                if (l.Type == SupportedParamTypes.Int || r.Type == SupportedParamTypes.Int)
                    return Convert.ToInt32(l.Value) == Convert.ToInt32(r.Value);

                // Only strings and booleans reach here and are compared by text, so the boolean
                // true equals the string "True" because bool prints as True.
                return l.Value.ToString().CompareTo(r.Value.ToString()) == 0;
            }

            public static bool OpGreater(Variable l, Variable r)
            {
                // Same widening order as OpEqual: any float makes it a float comparison, else any
                // int makes it an int one, else a culture-sensitive comparison of the text forms,
                // e.g. "b" > "a" is true.
                if (l.Type == SupportedParamTypes.Float || r.Type == SupportedParamTypes.Float)
                    return Convert.ToSingle(l.Value) > Convert.ToSingle(r.Value);

                if (l.Type == SupportedParamTypes.Int || r.Type == SupportedParamTypes.Int)
                    return Convert.ToInt32(l.Value) > Convert.ToInt32(r.Value);

                return l.Value.ToString().CompareTo(r.Value.ToString()) > 0;


            }
            public static bool OpGreaterEq(Variable l, Variable r)
            {
                // Built from the two primitives, so it inherits their type widening.
                return OpGreater(l, r) || OpEqual( l, r) ;
            }

            public static bool OpLessEq(Variable l, Variable r)
            {
                // Defined as the negation of OpGreater and never consults OpEqual.
                return !OpGreater( l, r ) ;
            }

            public static bool OpLess(Variable l, Variable r)
            {
                // Negation of OpGreaterEq, so it evaluates both OpGreater and OpEqual.
                return !( OpGreaterEq(l, r)) ;
            }
            
            public static bool OpNotEq(Variable l, Variable r)
            {
                return !OpEqual(l, r);
            }



            // arithmetics
            public static Variable OpAdd(Variable l, Variable r)
            {
                // Int with Int stays Int; any other pair of numbers becomes Float, e.g. 1 + 2.5
                // gives Float 3.5; two strings concatenate; anything else, including a string plus
                // a number or any boolean, throws.
                if (l.Type == r.Type && l.Type == SupportedParamTypes.Int)
                    return new TempVariable { Type = SupportedParamTypes.Int, Value = l.AsInt() + r.AsInt() };

                if (l.IsNumeric() && r.IsNumeric())
                    return new TempVariable { Type = SupportedParamTypes.Float, Value = l.AsFloat() + r.AsFloat() };

                if (l.Type == SupportedParamTypes.String && r.Type == SupportedParamTypes.String)
                    return new TempVariable { Type = SupportedParamTypes.String, Value = ((string)l.Value) + ((string)r.Value) };

                throw new Exception(string.Format("Couldn't add {0} and {1}", l.Type.ToString(), r.Type.ToString()));

            }


            /// <summary>
            /// Same typing rules as OpAdd without the string case.
            /// </summary>
            public static Variable OpSub(Variable l, Variable r)
            {
                if (l.Type == r.Type && l.Type == SupportedParamTypes.Int)
                    return new TempVariable { Type = SupportedParamTypes.Int, Value = l.AsInt() - r.AsInt() };

                if (l.IsNumeric() && r.IsNumeric())
                    return new TempVariable { Type = SupportedParamTypes.Float, Value = l.AsFloat() - r.AsFloat() };

                throw new Exception(string.Format("Couldn't add {0} and {1}", l.Type.ToString(), r.Type.ToString()));

            }

            public static Variable OpMul(Variable l, Variable r)
            {
                if (l.Type == r.Type && l.Type == SupportedParamTypes.Int)
                    return new TempVariable { Type = SupportedParamTypes.Int, Value = l.AsInt() * r.AsInt() };

                if (l.IsNumeric() && r.IsNumeric())
                    return new TempVariable { Type = SupportedParamTypes.Float, Value = l.AsFloat() * r.AsFloat() };

                throw new Exception(string.Format("Couldn't add {0} and {1}", l.Type.ToString(), r.Type.ToString()));

            }

            /// <summary>
            /// Int by Int is integer division truncated toward zero, e.g. 7/2 gives 3 and -7/2
            /// gives -3, and an Int zero divisor throws DivideByZeroException; with any float it is
            /// a float division, where a zero divisor gives infinity or NaN instead of throwing.
            /// </summary>
            public static Variable OpDiv(Variable l, Variable r)
            {
                if (l.Type == r.Type && l.Type == SupportedParamTypes.Int)
                    return new TempVariable { Type = SupportedParamTypes.Int, Value = l.AsInt() / r.AsInt() };

                if (l.IsNumeric() && r.IsNumeric())
                    return new TempVariable { Type = SupportedParamTypes.Float, Value = l.AsFloat() / r.AsFloat() };

                throw new Exception(string.Format("Couldn't add {0} and {1}", l.Type.ToString(), r.Type.ToString()));

            }

            /// <summary>
            /// The Int remainder takes the sign of the left operand, e.g. -7 % 3 gives -1; with any
            /// float the C# float remainder is used.
            /// </summary>
            public static Variable OpMod(Variable l, Variable r)
            {
                if (l.Type == r.Type && l.Type == SupportedParamTypes.Int)
                    return new TempVariable { Type = SupportedParamTypes.Int, Value = l.AsInt() % r.AsInt() };

                if (l.IsNumeric() && r.IsNumeric())
                    return new TempVariable { Type = SupportedParamTypes.Float, Value = l.AsFloat() % r.AsFloat() };

                throw new Exception(string.Format("Couldn't add {0} and {1}", l.Type.ToString(), r.Type.ToString()));

            }

            /// <summary>
            /// Keeps the operand's type; booleans and strings throw.
            /// </summary>
            public static Variable OpUnaryMinus(Variable r)
            {
                if (r.Type == SupportedParamTypes.Int)
                    return new TempVariable { Type = r.Type, Value = -r.AsInt() };

                if (r.Type == SupportedParamTypes.Float)
                    return new TempVariable { Type = r.Type, Value = -r.AsFloat() };

                throw new Exception(string.Format("Couldn't calculate unary minus on {0}", r.Type.ToString()));

            }

            /// <summary>
            /// Mathf.Abs has int and float overloads, so the result keeps the operand's type.
            /// </summary>
            public static Variable OpAbs(Variable r)
            {
                if (r.Type == SupportedParamTypes.Int)
                    return new TempVariable { Type = r.Type, Value = Mathf.Abs(r.AsInt()) };

                if (r.Type == SupportedParamTypes.Float)
                    return new TempVariable { Type = r.Type, Value = Mathf.Abs(r.AsFloat()) };

                throw new Exception(string.Format("Couldn't calculate abs on {0}", r.Type.ToString()));

            }

            /// <summary>
            /// In the Int case r is read with AsFloat, which makes Mathf.Min pick its float
            /// overload; the result is cast back to int so the type stays Int.
            /// </summary>
            public static Variable OpMin(Variable l, Variable r)
            {
                if (l.Type == r.Type && l.Type == SupportedParamTypes.Int)
                    return new TempVariable { Type = SupportedParamTypes.Int, Value = (int)Mathf.Min(l.AsInt(), r.AsFloat()) };

                if (l.IsNumeric() && r.IsNumeric())
                    return new TempVariable { Type = SupportedParamTypes.Float, Value = Mathf.Min(l.AsFloat(), r.AsFloat()) };

                throw new Exception(string.Format("Couldn't add {0} and {1}", l.Type.ToString(), r.Type.ToString()));
            }

            /// <summary>
            /// Mathf.Max picks its int overload for two Ints; mixed numbers become Float.
            /// </summary>
            public static Variable OpMax(Variable l, Variable r)
            {
                if (l.Type == r.Type && l.Type == SupportedParamTypes.Int)
                    return new TempVariable { Type = SupportedParamTypes.Int, Value = Mathf.Max(l.AsInt(), r.AsInt()) };

                if (l.IsNumeric() && r.IsNumeric())
                    return new TempVariable { Type = SupportedParamTypes.Float, Value = Mathf.Max(l.AsFloat(), r.AsFloat()) };

                throw new Exception(string.Format("Couldn't add {0} and {1}", l.Type.ToString(), r.Type.ToString()));
            }

            /// <summary>
            /// Numbers are true when nonzero; strings must read true or false in any letter case,
            /// e.g. "TRUE", or this throws.
            /// </summary>
            public bool ToBoolean()
            {
                if (Type == SupportedParamTypes.Boolean)
                    return (bool)Value;
                else if (Type == SupportedParamTypes.Float)
                    return !(0.0f == AsFloat());
                else if (Type == SupportedParamTypes.Int)
                    return !(0 == AsInt());
                else if (Type == SupportedParamTypes.String)
                {
                    string ret = AsString().ToLower();
                    if (ret == "true")
                        return true;
                    else if (ret == "false")
                        return false;
                    else
                        throw new Exception("Couldn't convert 'String' to boolean.");
                }
                else
                    return false;
            }

            // logical
            public static Variable OpLogicalAnd(Variable l, Variable r)
            {
                // Both operands were already evaluated onto the stack, so nothing is skipped at
                // evaluation; && here only keeps r.ToBoolean from running, which means a
                // right-hand string that is not true or false throws only when l is true.
                return new TempVariable(l.ToBoolean() && r.ToBoolean());
            }

            public static Variable OpLogicalOr(Variable l, Variable r)
            {
                // As with OpLogicalAnd, r.ToBoolean runs only when l is false.
                return new TempVariable(l.ToBoolean() || r.ToBoolean());
            }

            public static Variable OpLogicalNot(Variable r)
            {
                // The result is always a Boolean TempVariable.
                return new TempVariable(!r.ToBoolean());
            }

        }
        /// <summary>
        /// Compiles and runs in one call with nothing cached, so evaluating the same text again
        /// tokenizes it again. The result is the top of the stack: an empty or whitespace-only
        /// expression leaves the stack empty and Peek throws InvalidOperationException, while for
        /// text such as 1 2, which leaves two values, only the last pushed one (2) is returned.
        /// </summary>
        public static Variable Eval( string expr, Dictionary<string,Variable > parameters )
        {
            Expressions expressions = new Expressions();
            List<Instruction> byteCode = new List<Instruction>();
            expressions.Compile(expr, parameters, byteCode);
            Stack<Variable> stack = new Stack<Variable>();
            expressions.Run(byteCode, stack);
            return stack.Peek();
        }

        // Internal evaluation function
        private void ComputeFunction(OpCode opCode, Stack<Variable> stack)
        {
            // Binary operators pop the right operand first because postfix order pushed it last;
            // e.g. for 5-2 the stack holds 5 then 2, so r is 2, l is 5, and the result 3 replaces
            // both. Every result is pushed back for the next instruction, and popping with too few
            // values on the stack throws InvalidOperationException.
            switch( opCode )
            {
                case OpCode.OP_ADD:
                    {
                        Variable r = stack.Pop(), l = stack.Pop();
                        stack.Push(Variable.OpAdd(l, r));
                    }
                    break ;

                case OpCode.OP_SUB:
                    {
                        Variable r = stack.Pop(), l = stack.Pop();
                        stack.Push(Variable.OpSub(l, r));
                    }
                    break;

                case OpCode.OP_MUL:
                    {
                        Variable r = stack.Pop(), l = stack.Pop();
                        stack.Push(Variable.OpMul(l, r));
                    }
                    break;

                case OpCode.OP_DIV:
                    {
                        Variable r = stack.Pop(), l = stack.Pop();
                        stack.Push(Variable.OpDiv(l, r));
                    }
                    break;

                case OpCode.OP_UNARY_MINUS:
                    {
                        stack.Push(Variable.OpUnaryMinus(stack.Pop()));
                    }
                    break;

                // The comma between function arguments and unary plus land here; the values
                // already on the stack stay for the next instruction, which is how min(a, b) keeps
                // a and b for OP_MIN.
                case OpCode.OP_NOP:
                    // Do nothing
                    break;

                case OpCode.OP_MIN:
                {
                    Variable r = stack.Pop(), l = stack.Pop();
                    stack.Push(Variable.OpMin(l, r));
                }
                    break ;
                case OpCode.OP_MAX:
                {
                    Variable r = stack.Pop(), l = stack.Pop();
                    stack.Push(Variable.OpMax(l, r));
                }
                    break ;

                case OpCode.OP_ABS:
                {
                    Variable t = stack.Pop();
                    stack.Push(Variable.OpAbs(t));
                }
                    break;

                case OpCode.OP_GT:
                    {
                        Variable r = stack.Pop(), l = stack.Pop();
                        // Comparison results are wrapped as Boolean values so they can feed && and
                        // || or further comparisons.
                        stack.Push(new TempVariable(Variable.OpGreater(l,r)));
                    }
                    break;

                case OpCode.OP_LT:
                    {
                        Variable r =stack.Pop(), l = stack.Pop();
                        stack.Push(new TempVariable(Variable.OpLess(l , r )));
                    }
                    break;

                case OpCode.OP_GE:
                    {
                        Variable r = stack.Pop(), l = stack.Pop();
                        stack.Push(new TempVariable(Variable.OpGreaterEq(l, r)));
                    }
                    break;

                case OpCode.OP_LE:
                    {
                        Variable r = stack.Pop(), l = stack.Pop();
                        stack.Push(new TempVariable(Variable.OpLessEq(l, r)));
                    }
                    break;

                case OpCode.OP_EQ:
                    {
                        Variable r = stack.Pop(), l = stack.Pop();
                        stack.Push(new TempVariable(Variable.OpEqual(l, r)));
                    }
                    break;

                case OpCode.OP_NE:
                    {
                        Variable r = stack.Pop(), l = stack.Pop();
                        stack.Push(new TempVariable(Variable.OpNotEq(l, r)));
                    }
                    break;

                case OpCode.OP_AND:
                {
                    Variable r = stack.Pop(), l = stack.Pop();
                    stack.Push(Variable.OpLogicalAnd(l, r));
                }
                    break;

                case OpCode.OP_OR:
                {
                    Variable r = stack.Pop(), l = stack.Pop();
                    stack.Push(Variable.OpLogicalOr(l, r));
                }
                    break;

                case OpCode.OP_UNARY_NOT:
                {
                    Variable r = stack.Pop();
                    stack.Push(Variable.OpLogicalNot(r));
                }
                    break;

                default :
                    // Every OpCode member has a case above, so this fires only for a value outside
                    // the enum.
                    throw new Exception ("Unknown opCode : " + opCode.ToString());

            }
        }

        // Read a number, might be integer/float
        private Variable ReadNumber(StringReader reader, ref char nextChar)
        {
            // Consumes digits and at most one '.', stopping at the first other character; a second
            // '.' throws, so 1.2.3 fails. A sign is never part of the literal because '-' is
            // tokenized on its own as unary minus.
            StringBuilder sb = new StringBuilder();
            bool isFloat = false;

            while (reader.EOS == false)
            {
                char curChar = reader.Preview(0);

                if ((curChar >= '0' && curChar <= '9') || curChar == '.' )
                {
                    if (curChar == '.')
                    {
                        if (isFloat)
                            throw new Exception("Invalid float.");

                        isFloat = true;
                    }

                    sb.Append(curChar);
                    reader.Read();
                }
                else
                {
                    break;;
                }
            }

            nextChar = reader.Preview(0);

            // The literal is Float if it contained a '.', else Int; e.g. 12 gives Int 12 and 12.5
            // gives Float 12.5.
            return (isFloat) ? new TempVariable(sb.ToString(), SupportedParamTypes.Float) : new TempVariable(sb.ToString(), SupportedParamTypes.Int);

        }

        // tokenize , separate the expression string into a token/element list
        private void Tokenize(StringReader reader, CompileEnvironment env, List<Token> tokens)
        {

            // Records whether the previous token ended an operand (a number, string, identifier or
            // ')'), which tells binary minus and plus from unary ones. Whitespace leaves it
            // unchanged, so a - b is still a subtraction.
            bool lastTokenIsValue = false;
            char nextChar = '\0' ;

            while (reader.EOS == false)
            {
                nextChar = reader.Preview(0);

                // A NUL character in the text ends tokenizing early, because Preview also uses
                // '\0' to mean past the end.
                if (nextChar == '\0')
                    break;

                // EMPTY marks characters that produce no token, such as whitespace; such tokens
                // are not added to the list.
                Token t = new Token(TokenType.EMPTY);

                if (nextChar >= '0' && nextChar <= '9')
                {                    
                    // ReadNumber leaves the reader on the first character after the number, so
                    // this branch must not call Read again, unlike the operator branch below.
                    Variable newVar = ReadNumber(reader, ref nextChar );
                    t = new Token(newVar);
                    lastTokenIsValue = true;
                }
                else if ((nextChar >= 'a' && nextChar <= 'z' ) || (nextChar >= 'A' && nextChar <= 'Z') || '_' == nextChar )
                {
                    // Is a function/identifier/variable
                    StringBuilder sb = new StringBuilder();
                    // Digits may follow the first character, so x2 is one identifier while 2x is
                    // the number 2 followed by the identifier x.
                    while ((nextChar >= 'a' && nextChar <= 'z') || (nextChar >= 'A' && nextChar <= 'Z' ) || '_' == nextChar || ( nextChar >= '0' && nextChar <= '9' ) )
                    {
                        sb.Append(nextChar);
                        reader.Read();
                        nextChar = reader.Preview(0);
                    }

                    // Throws for an unknown word; otherwise yields a constant, variable or
                    // function token.
                    t = env.TokenForIdentifier(sb.ToString());
                    lastTokenIsValue = true;
                }
                else if (nextChar == '"')
                {
                    // String token
                    StringBuilder sb = new StringBuilder();

                    // Collects characters up to the next double quote; the first Read skips the
                    // opening quote, and there is no escape syntax, so a string literal cannot
                    // contain a quote.
                    while( reader.EOS == false )
                    {
                        reader.Read();
                        nextChar = reader.Preview(0);

                        if (nextChar == '"') break;

                        sb.Append(nextChar);

                    }
                    // Steps past the closing quote, since this branch does not reach the shared
                    // Read at the end of the operator branch.
                    reader.Read();
                    
                    t = new Token(new TempVariable(sb.ToString(), SupportedParamTypes.String));
                    lastTokenIsValue = true;

                }
                else
                {
                    // Each case here consumes exactly the current character through the Read after
                    // the switch; two-character operators read one more.
                    switch (nextChar)
                    {
                        case '(' :
                            t = new Token(TokenType.LEFT_PARENTHESIS);
                            lastTokenIsValue = false;
                            break;

                        case ')' :
                            t = new Token(TokenType.RIGHT_PARENTHESIS);
                            // A closing parenthesis ends an operand, so a following - is a
                            // subtraction, as in (a)-b.
                            lastTokenIsValue = true;
                            break;

                        case '\t' :
                        case '\r' :
                        case '\n' :
                        case ' ' :
                            break;

                        // Can be unary minus or substraction
                        case '-' :
                            // After an operand '-' is binary; at the start, after an operator,
                            // after '(' or after a comma it becomes u-, e.g. 2*-3 tokenizes as 2 *
                            // u- 3.
                            t = env.TokenForIdentifier( (lastTokenIsValue) ? "-" : "u-");
                            lastTokenIsValue = false;                            
                            break;

                        // Unary plus or addition
                        case '+' :
                            // u+ compiles to OP_NOP, so +5 is just 5.
                            t = env.TokenForIdentifier( (lastTokenIsValue) ? "+" : "u+");
                            lastTokenIsValue = false;
                            break;

                        default :
                            // Read next and this one, for two-character (example : ==, &&, >=, <=, !=)
                            string curChar = "" + nextChar;
                            
                            // Looks one past the current character without consuming it.
                            char peek = reader.Preview(1);

                            string op2 = "" + nextChar + peek;

                            

                            // Two-character operators win over single ones, so <= is one token
                            // rather than < followed by =; a lone &, | or = is not in the operator
                            // table.
                            if( peek != '\0' && env.HasFunction(op2)  )
                            {
                                t = env.TokenForIdentifier( op2 );
                                // Consumes the first character; the shared Read after the switch
                                // consumes the second.
                                reader.Read();
                                
                            }
                            else
                            {
                                
                                t = env.TokenForIdentifier( curChar );
                            }
                                                        
                            
                            // After any operator, comma or other symbol the next - or + counts as
                            // unary.
                            lastTokenIsValue = false;
                            break;
                    }

                    reader.Read();
                }

                if(t.m_Type != TokenType.EMPTY)
                    tokens.Add(t);
            }
            
        }

        // Generate byte code from token stream
        private void GenerateBytecode(List<Token> rpl, CompileEnvironment env, List<Instruction> byteCode)
        {
            
            // Translates each postfix token into one instruction, keeping the order; parentheses
            // never reach here because Compile drops them, and EMPTY tokens were not added by
            // Tokenize.
            foreach (Token t in rpl)
            {
                Instruction newInstr = new Instruction();

                switch (t.m_Type)
                {
                    case TokenType.CONSTANT:
                        newInstr.Type = InstructionType.NUMBER;
                        newInstr.Value = t.m_Value;
                        break;

                    case TokenType.VARIABLE :
                        newInstr.Type = InstructionType.PUSH_VAR;
                        newInstr.Value = t.m_Value;

                        break;

                    case TokenType.FUNCTION:
                        newInstr.Type = InstructionType.FUNCTION;
                        // Only the OpCode is kept, because precedence mattered only for ordering
                        // in Compile.
                        newInstr.OpCode = env.Functions[ t.m_Name].OpCode ;

                        break;

                    default:
                        throw new Exception("Unknown token");
                }

                byteCode.Add(newInstr);
            }
        }

        /// <summary>
        /// Builds the operator table used by both the tokenizer and the reordering. Higher
        /// precedence binds tighter: unary - and ! at 16 over * and / at 13, over + and - at 12,
        /// comparisons at 10, == and != at 9, &amp;&amp; at 8, || at 7 and the comma lowest at 1,
        /// so a + b * c &gt; d &amp;&amp; e groups as ((a + (b * c)) &gt; d) &amp;&amp; e. min, max
        /// and abs sit at 17 and are emitted after their parenthesized arguments.
        /// </summary>
        private void SetupFunctions(Dictionary<string, Function> functions)
        {
            // Clearing first keeps Add from throwing on keys already in the dictionary.
            functions.Clear();

            functions.Add(",", new Function(OpCode.OP_NOP, 1, 0));
            functions.Add("+", new Function(OpCode.OP_ADD, 12, 2));
            functions.Add("-", new Function(OpCode.OP_SUB, 12, 2));
            functions.Add("*", new Function(OpCode.OP_MUL, 13, 2));
            functions.Add("/", new Function(OpCode.OP_DIV, 13, 2));
            functions.Add("u-", new Function(OpCode.OP_UNARY_MINUS, 16, 1));
            functions.Add("u+", new Function(OpCode.OP_NOP, 16, 0));
            functions.Add("min", new Function(OpCode.OP_MIN, 17, 1));
            functions.Add("max", new Function(OpCode.OP_MAX, 17, 1));
            functions.Add("abs", new Function(OpCode.OP_ABS, 17, 1));
            functions.Add("!", new Function(OpCode.OP_UNARY_NOT, 16, 1));

            functions.Add("<", new Function(OpCode.OP_LT, 10, 2));
            functions.Add("<=", new Function(OpCode.OP_LE, 10, 2));
            functions.Add(">", new Function(OpCode.OP_GT, 10, 2));
            functions.Add(">=", new Function(OpCode.OP_GE, 10, 2));
            functions.Add("==", new Function(OpCode.OP_EQ, 9, 2));
            functions.Add("!=", new Function(OpCode.OP_NE, 9, 2));
            functions.Add("&&", new Function(OpCode.OP_AND, 8, 2));
            functions.Add("||", new Function(OpCode.OP_OR, 7, 2));


        }

        /// <summary>
        /// Tokenizes source, then reorders the tokens into postfix: operands go straight to the
        /// output, and each operator first pops every stacked operator that ranks at least as high
        /// under FunctionStackItem.CompareTo. Parentheses are never stacked; they only change the
        /// depth stored with later operators. Trace 2*(3+4): output 2, push * at depth 0, output 3,
        /// + at depth 1 outranks * so nothing pops, output 4, and the final drain gives 2 3 4 + * =
        /// 14.
        /// </summary>
        private void Compile(string source, Dictionary<string, Variable> variables, List<Instruction> byte_code)
        {
            Dictionary<string, Function> functions = new Dictionary<string, Function>();
            SetupFunctions(functions);

            // Tokenize
            CompileEnvironment env = new CompileEnvironment { Variables = variables, Functions = functions };
            List<Token> tokens = new List<Token>();
            StringReader reader = new StringReader(source);

            Tokenize(reader, env, tokens);


            // Linearize into RPL(reverse polish notation)            
            List<Token> rpl = new List<Token>();
            Stack<FunctionStackItem> par_stack = new Stack<FunctionStackItem>();

            int parLevel = 0;

            for (int i = 0; i < tokens.Count; ++i)
            {
                Token t = tokens[i];

                switch (t.m_Type)
                {
                    case TokenType.VARIABLE:
                    case TokenType.CONSTANT:
                        rpl.Add(t);
                        break;

                    case TokenType.LEFT_PARENTHESIS:
                        // Only the depth changes; operators read after this point rank above every
                        // operator stacked outside these parentheses.
                        ++parLevel;
                        break;

                    case TokenType.RIGHT_PARENTHESIS:
                        --parLevel;
                        break;

                    case TokenType.FUNCTION:
                        {
                            FunctionStackItem fsi = new FunctionStackItem(t, env.Functions[t.m_Name].Precedence, parLevel);

                            // Pops while the stacked operator is at a greater depth, or at equal
                            // depth with equal or higher precedence; e.g. in 2*3+4 the + pops *,
                            // giving 2 3 * 4 +.
                            while (par_stack.Count > 0 && par_stack.Peek().CompareTo(fsi) >= 0)
                            {
                                rpl.Add(par_stack.Pop().Token);
                            }

                            // A function name stays below its arguments: in min(a, b) min sits at
                            // depth 0 under the comma at depth 1, so the output is a b , min.
                            par_stack.Push(fsi);
                        }
                        break;

                    default:
                        break;
                }
            }

            // Drains the remaining operators; each one pushed ranks above those beneath it, so the
            // highest ranked come out first.
            while (par_stack.Count > 0)
            {
                rpl.Add(par_stack.Pop().Token);
            }

            this.GenerateBytecode(rpl, env, byte_code);

        }

        // Execute a byte compiled expression
        private void Run( List<Instruction > byte_code, Stack<Variable> stack )
        {
            // Operands are pushed in postfix order, so every operator finds its arguments on top:
            // 2 3 4 + * pushes 2, 3 and 4, replaces 3 and 4 with 7, then 2 and 7 with 14.
            for( int i = 0;i<byte_code.Count ; ++i )
            {
                Instruction instr = byte_code[ i ];
                switch (instr.Type)
                {
                    // Push a constant(or variable) to stack
                    case InstructionType.PUSH_VAR  :
                        stack.Push(instr.Value);
                        break ;

                    // Compute a function that takes 1 or 2 parameters
                    case InstructionType.FUNCTION :
                        ComputeFunction( instr.OpCode , stack );
                        break ;

                    default :
                        // NUMBER instructions, which hold literal constants, take this branch.
                        stack.Push(instr.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// EMPTY marks skipped characters; parenthesis tokens only change the depth during Compile
        /// and never become instructions.
        /// </summary>
        private enum TokenType
        {
            EMPTY,
            CONSTANT,
            FUNCTION,
            VARIABLE,
            LEFT_PARENTHESIS,
            RIGHT_PARENTHESIS,
        }


    }

}
