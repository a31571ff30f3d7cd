/*
 * Splits text into statements and passes each one's tokens to a FileParserHandler. ParseList scans
 * one character at a time, using flags for quotes, comments, directives, assignments and
 * parentheses. A delimiter ends a statement, and if tokens were collected the handler receives
 * positions and lengths through its Set methods and then Execute. During Execute the handler can
 * read Line, Pos and Tokens, and StopParsing halts the scan.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.CompilerServices;


namespace Belrilio.Parser
{
    public class FileParser
    {
        /// <summary>
        /// A character is tested against mDelimiters first, then mSplitSigns, then mQuoteSigns, so
        /// ';' and '\n' act as delimiters even though they are also listed as whitespace and split
        /// signs.
        /// </summary>
        protected string mWhiteSpaces = "$; \t\r\n";
        protected string mDelimiters = "%;\n$";
        protected string mCommentSigns = "%";
        protected string mQuoteSigns = "'[]";
        protected string mSplitSigns = "$; \t\r\n=()";
        protected char mDirective = '$';

        protected int mLine;
        protected int mPos;

        protected List<string> mTokenList = new List<string>();

        /// <summary>
        /// ParseList does not reset this, so after StopParsing() every later ParseList returns true
        /// at once until StopParsing(false) is called.
        /// </summary>
        protected bool mStopParse = false;

        public int Line { get { return mLine; } }
        public int Pos { get { return mPos; } }
        public string[] Tokens { get { return mTokenList.ToArray(); } }

        protected string mLastError = "";
        public string GetLastError() { return mLastError; }

        /// <summary>
        /// Returns false only when the file cannot be read; otherwise it returns ParseList's
        /// result, which is true unless it throws.
        /// </summary>
        public bool ParseFile(string filename, FileParserHandler handler) {
            string contents = null;
            try {
                contents = File.ReadAllText(filename, System.Text.Encoding.UTF8);
            } catch {
                 return false;
            }
            return ParseList(contents, handler);
        }

        /// <summary>
        /// Text after the last delimiter is never passed to the handler. For "a=2;", '2' starts the
        /// value and SetAssignPos(2) is called; at ';' the handler gets SetAssignLen(1),
        /// SetExtractPos(3), SetExtractLen(3) and Execute(["a","=","2"]).
        /// </summary>
        public bool ParseList(string contents, FileParserHandler handler) {
            bool split = false, brace = false, assign = false, quote = false, comment = false, directive = false;
            int len = contents.Length;
            // assignlen counts loop steps since the value start; extractlen counts the statement's
            // kept characters plus spaces, '=' and '(', and is reset at each delimiter.
            int assignlen = 0, extractlen = 0;
            string token = "";

            mTokenList.Clear();
            mLine = 0;

            for (mPos = 0, assignlen = 0, extractlen = 0; (mPos < len) && (!mStopParse); mPos++, assignlen++) {
                char c = contents[mPos];

                if (!quote && !comment) {

                    // Split variables like "a=2"
                    if (mDelimiters.IndexOf(c) != -1) {
                        if (token.Length > 0) {
                            mTokenList.Add(token);
                        }
                        token = "";

                        if (assign) {
                            handler.SetAssignLen(assignlen);
                            assign = false;
                        }

                        // A directive statement gets "$" as its first token; a statement whose
                        // '=' or '(' is not followed by a value gets a trailing " " token as that
                        // value.
                        if (mTokenList.Count > 0) {
                            if (directive) {
                                mTokenList.Insert(0, mDirective.ToString());
                            }
                            if (split) {
                                // For "a=;" no value followed '=', so the " " token gets
                                // SetAssignPos at the delimiter with length 1, giving ["a","=","
                                // "].
                                handler.SetAssignPos(mPos);
                                handler.SetAssignLen(1);
                                mTokenList.Add(" ");
                            }

                            handler.SetExtractPos(mPos);
                            handler.SetExtractLen(extractlen);
                            handler.Execute(mTokenList.ToArray());
                        }
                        mTokenList.Clear();
                        extractlen = 0;
                        split = false;

                        // The ending character sets the next state: a newline ends directive mode
                        // and counts a line, '$' starts directive mode, and '%' starts a comment.
                        // ';' leaves directive mode on, so in "$a;b\n" both statements get the "$"
                        // token.
                        if (c == '\n') {
                            directive = false;
                            mLine++;
                        } else if (c == mDirective) {
                            directive = true;
                        } else if (mCommentSigns.IndexOf(c) != -1) {
                            directive = false;
                            comment = true;
                        }

                    } else if (mSplitSigns.IndexOf(c) != -1) {
                        if (token.Length > 0) {
                            mTokenList.Add(token);
                        }
                        // Inside parentheses spaces do not close the value, so in "f(a b);" the
                        // value starting at 'a' ends only when ')' clears the brace.
                        if ((c == ')') && (brace)) {
                            brace = false;
                        }
                        if (assign && !brace) {
                            handler.SetAssignLen(assignlen);
                            assign = false;
                        }

                        if (mWhiteSpaces.IndexOf(c) == -1) {
                            mTokenList.Add("" + c);
                        }
                        if ((c == '=') || (c == '(')) {
                            if (c == '(') {
                                brace = true;
                            }
                            split = true;
                        }
                        token = "";

                        switch (c) {
                            case ' ':
                            case '=':
                            case '(':
                                extractlen++;
                                break;
                        }

                    } else if (mQuoteSigns.IndexOf(c) != -1) {
                        quote = true;
                        if (token.Length > 0) {
                            mTokenList.Add(token);
                        }
                        token = "" + c;
                        extractlen++;
                        if (split) {
                            handler.SetAssignPos(mPos);
                            assignlen = 0;
                            split = false;
                            assign = true;
                        }
                    }
                    else
                    {
                        token += "" + c;
                        extractlen++;
                        if (split)
                        {
                            handler.SetAssignPos(mPos);
                            assignlen = 0;
                            split = false;
                            assign = true;
                        }
                    } // normal character handling

                } else if (comment && c == '\n') {
                    comment = false;
                    mLine++;

                } else if (quote) {
                    // Any quote sign closes the token, so the opening and closing signs need not
                    // match. Two adjacent signs such as '' or ][ keep only the first and stay
                    // quoted, so 'it''s' gives the token 'it's'.
                    if (mQuoteSigns.IndexOf(c) != -1) {
                        token += "" + c;
                        extractlen++;
                        if (mPos + 1 < len && mQuoteSigns.IndexOf(contents[mPos + 1]) != -1) {
                            mPos++;
                            assignlen++;
                        } else {
                            quote = false;
                            mTokenList.Add(token);
                            token = "";
                        }

                    } else if (c == '\n') {
                        // A newline inside a quoted token always throws, so quoted text must stay
                        // on one line.
                        if (quote || directive || comment || assign || split) {
                            throw (new Exception("IDS_ERR_SYNRAX_ERROR"));
                        }
                        mLine++;

                    } else {
                        token += "" + c;
                        extractlen++;
                    }
                }

            }

            return true;
        }

        public void SetDirectiveSign(char sign) {
        }

        public void SetDelimiter(char sign) {
        }

        public void SetSplitSign(char sign) {
        }

        public void StopParsing(bool stop = true) {
            mStopParse = stop;
        }
    }
}
