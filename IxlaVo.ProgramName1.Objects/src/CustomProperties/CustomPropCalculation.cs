/*
 * Evaluates an arithmetic expression written as text and returns the result as a double. A first
 * pass splits the text into number and operator tokens; each outermost bracket group is evaluated
 * by a recursive call, and its result goes into the list as a number token. A second pass walks
 * the tokens from left to right. It gives * and / priority over + and - by keeping the current
 * product in PartNumber and adding each finished term to FinalNumber.
 */
using System;
using System.Collections.Generic;

namespace IxlaVo.ProgramName1.Objects.CustomProperties
{
    public class CustomPropCalculation
    {
        #region CustomPropCalculation
        public CustomPropCalculation()
            : base()
        {
        }
        #endregion

        #region GetCalculationFromText
        public double GetCalculationFromText(string Text)
        {
            string TempText = "";
            string TempText2 = "";
            double FinalNumber = 0;
            double PartNumber = 0;
            CalculationCommand Command = CalculationCommand.None;
            List<string> splitTextList = new List<string>(0);
            bool AddExpressionEnd = false;
            int NrBrackets = 0;
            // Outside brackets, spaces and operators end the current number; inside brackets every
            // character, nested brackets included, goes into TempText2 for the recursive call.
            foreach (char c in Text)
            {
                if (AddExpressionEnd == true)
                    TempText2 += c;

                if (c == '+' || c == '-' || c == '/' || c == '*')
                {
                    if (AddExpressionEnd == false)
                    {
                        if (TempText.Length != 0)
                        {
                            splitTextList.Add(TempText);
                            TempText = "";
                        }
                        TempText += c;
                        splitTextList.Add(TempText);
                        TempText = "";
                    }
                }
                switch (c)
                {
                    case ' ':
                        break;
                    case '(':
                        break;
                    case ')':
                        break;
                    default:
                        if (AddExpressionEnd == false && c != '+' && c != '-' && c != '/' && c != '*')
                            TempText += c;
                        break;
                }
                if (c == ' ' && AddExpressionEnd == false)
                {
                    if (TempText.Length != 0)
                    {
                        splitTextList.Add(TempText);
                        TempText = "";
                    }
                }
                // The first '(' of a group is left out of TempText2, because AddExpressionEnd was
                // still false when that character was checked above.
                if (c == '(')
                {
                    NrBrackets++;
                    AddExpressionEnd = true;
                }
                if (c == ')')
                {
                    NrBrackets--;
                    if (NrBrackets == 0)
                    {
                        // Drops the closing ')' that was appended at the top of this iteration.
                        // Example: "2 * (3 + 1)" collects "3 + 1", which evaluates to 4, so the
                        // tokens become 2, *, 4.
                        TempText2 = TempText2.Substring(0, TempText2.Length - 1);
                        double DoubleTotal = GetCalculationFromText(TempText2);
                        splitTextList.Add(DoubleTotal.ToString());
                        TempText2 = "";
                        AddExpressionEnd = false;
                    }
                }
            }
            // Text after a '(' that is never closed stays in TempText2, is dropped here and adds
            // nothing to the result.
            if (TempText.Length != 0)
            {
                splitTextList.Add(TempText);
                TempText = "";
            }
            // Example: "2 + 3 * 4" gives the tokens 2, +, 3, *, 4. PartNumber becomes 2, then +
            // moves it to FinalNumber and starts 3, * makes it 12, and the result is 2 + 12 = 14.
            for (int i = 0; i < splitTextList.Count; i++)
            {
                if (splitTextList[i] == "+" || splitTextList[i] == "-" || splitTextList[i] == "/" || splitTextList[i] == "*")
                {
                    if (splitTextList[i] == "+")
                        Command = CalculationCommand.Plus;
                    if (splitTextList[i] == "-")
                        Command = CalculationCommand.Minus;
                    if (splitTextList[i] == "/")
                        Command = CalculationCommand.Division;
                    if (splitTextList[i] == "*")
                        Command = CalculationCommand.Multiplication;
                }
                else
                {
                    switch (Command)
                    {
                        // Before any operator, numbers are summed into PartNumber, so "2 3" gives
                        // 5.
                        case CalculationCommand.None:
                            PartNumber += Convert.ToDouble(splitTextList[i]);
                            break;
                        case CalculationCommand.Plus:
                            FinalNumber += PartNumber;
                            PartNumber = Convert.ToDouble(splitTextList[i]);
                            break;
                        case CalculationCommand.Minus:
                            // A leading minus works as negation: "-5" adds the empty PartNumber 0
                            // to FinalNumber and starts PartNumber at -5.
                            FinalNumber += PartNumber;
                            PartNumber = -Convert.ToDouble(splitTextList[i]);
                            break;
                        case CalculationCommand.Division:
                            // A PartNumber of 0 stays 0; dividing a non-zero value by 0 gives
                            // infinity, because double division does not throw.
                            if (PartNumber != 0)
                                PartNumber /= Convert.ToDouble(splitTextList[i]);
                            break;
                        case CalculationCommand.Multiplication:
                            PartNumber *= Convert.ToDouble(splitTextList[i]);
                            break;
                        default:
                            break;
                    }
                }
            }
            return FinalNumber + PartNumber;
        }
        #endregion
    }
}
