using BelteNia.Datalayer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteNia.Utils;
using BelteNia.Utilities;
using static BelteNia.Utilities.ObjectUtilities;

namespace BelteNia
{
    partial class MainForm
    {
        /// <summary>
        /// This builds one PrintingLabel per combination of counter values and appends it to
        /// printingFieldList. It adds to bufferPrintingFields and never clears it.
        /// </summary>
        private void FillContent()
        {
            // Counters are collected in layout order, and that order decides their position inside
            // every combination.
            var counterObjects = new List<CounterObject>();
            var text = "";

            var containsCode = false;
            foreach (var field in fieldManager.Layout.Fields)
            {
                if (field.FieldType == FieldType.Text)
                {
                    if (field.FieldContent.TextType.Equals(TextType.PromptText))
                    {
                        text = tableLabel.Controls.Find("textBoxLabel" + field.VariableName, true).FirstOrDefault().Text;
                    }
                    else if (field.FieldContent.TextType.Equals(TextType.StaticText))
                    {
                        text = field.DisplayText;
                    }
                    else if (field.FieldContent.TextType.Equals(TextType.TextList))
                    {
                        var comboBox = (MetroFramework.Controls.MetroComboBox)tableLabel.Controls.Find("comboBoxLabel" + field.VariableName, true).FirstOrDefault();
                        text = comboBox.SelectedValue.ToString();
                    }
                    else if (field.FieldContent.TextType.Equals(TextType.Date))
                    {
                        // The date is read once per call, so every label from one fill carries the
                        // same date.
                        text = DateTime.Now.ToString(field.FieldRender.DateFormat);
                    }
                    else if (field.FieldContent.TextType.Equals(TextType.IncrementingLetter))
                    {
                        text = tableLabel.Controls.Find("textBoxLabel" + field.VariableName, true).FirstOrDefault().Text;

                        CounterObject counterObject = new CounterObject();
                        counterObject.IsLetter = true;
                        counterObject.VariableName = field.VariableName;
                        counterObjects.Add(counterObject);
                    }
                    else if (field.FieldContent.TextType.Equals(TextType.NumberRange))
                    {
                        text = tableLabel.Controls.Find("textBoxLabel" + field.VariableName, true).FirstOrDefault().Text;

                        CounterObject counterObject = new CounterObject();
                        counterObject.IsLetter = false;
                        counterObject.ZeroPadding = field.FieldRender.ZeroPadding;
                        counterObject.VariableName = field.VariableName;
                        counterObjects.Add(counterObject);
                    }
                    else if (field.FieldContent.TextType.Equals(TextType.ConcatenateText))
                    {
                        // "<Code>" holds the place until the concatenation pass fills this field
                        // in. containsCode turns that pass on.
                        text = "<Code>";
                        containsCode = true;
                    }
                    else
                    {
                        text = tableLabel.Controls.Find("textBoxLabel" + field.VariableName, true).FirstOrDefault().Text;
                    }
                    // Every text field adds exactly one buffer entry, in layout order.
                    // Concatenation and the counter writes later look these entries up by
                    // VariableName.
                    bufferPrintingFields.Add(new PrintingField { VariableName = field.VariableName, Content = text});
                }
                else if (field.FieldType == FieldType.Code)
                {
                    // Only these four code types get a buffer entry, so a code field of any other
                    // type cannot be filled in later.
                    if (field.FieldContent.CodeType.Equals(CodeType.Datamatrix))
                    {
                        bufferPrintingFields.Add(new PrintingField { VariableName = field.VariableName, Content = "<Code>"});
                    }
                    else if (field.FieldContent.CodeType.Equals(CodeType.Code128))
                    {
                        bufferPrintingFields.Add(new PrintingField { VariableName = field.VariableName, Content = "<Code>" });
                    }
                    else if (field.FieldContent.CodeType.Equals(CodeType.QrCode))
                    {
                        bufferPrintingFields.Add(new PrintingField { VariableName = field.VariableName, Content = "<Code>" });
                    }
                    else if (field.FieldContent.CodeType.Equals(CodeType.ITF25))
                    {
                        bufferPrintingFields.Add(new PrintingField { VariableName = field.VariableName, Content = "<Code>" });
                    }
                }
            }
            //Get numberOfElements and starting elements
            // A counter whose box is empty is no counter and keeps its empty text, so each
            // remaining counter lines up with its range; a start that does not parse stops the
            // print. While the counter box is unticked, each count is one.
            List<RangeObject> rangeObjects = new List<RangeObject>();
            // This loop walks a copy because it removes entries from counterObjects as it goes.
            // Walking the list itself would throw as soon as a counter is removed.
            foreach (var counter in counterObjects.ToList())
            {
                // The numeric box and the text box are searched for across the whole form by name.
                // A counter is expected to have both.
                NumericUpDown numericUpDown = (NumericUpDown)Controls.Find("numericUpDown" + counter.VariableName, true).FirstOrDefault();
                MetroFramework.Controls.MetroTextBox textBox = (MetroFramework.Controls.MetroTextBox)Controls.Find("textBoxLabel" + counter.VariableName, true).FirstOrDefault();
                if (!counter.IsLetter)
                {
                    if (textBox.Text.Equals("")) { counterObjects.Remove(counter); continue; }
                    // While the numeric box is enabled, its value is the number of consecutive
                    // values this counter runs through.
                    rangeObjects.Add(new RangeObject { NumberOfElements = numericUpDown.Enabled ? Convert.ToInt32(numericUpDown.Value) : 1, StartingElement = int.Parse(textBox.Text) });
                }
                else
                {
                    if (textBox.Text.Equals("")) { counterObjects.Remove(counter); continue; }
                    // A letter counter stores the number that AddColFromLetter returns for its
                    // text as the start of its range.
                    rangeObjects.Add(new RangeObject { NumberOfElements = numericUpDown.Enabled ? Convert.ToInt32(numericUpDown.Value) : 1, StartingElement = GenericFunctions.AddColFromLetter(textBox.Text) });
                }
            }
            var list1 = new List<int>();
            var list2 = new List<int>();
            var list3 = new List<int>();
            List<List<int>> combinations = new List<List<int>>();
            // cnt stops rising at 3. A value of 3 means three or more ranges, and ranges past the
            // third are handled in the cnt == 3 branch.
            int cnt = 0;

            //Get possible combinations
            foreach (var ranges in rangeObjects)
            {
                if (cnt == 0)
                {
                    cnt++;
                    // Each range covers StartingElement up to but not including StartingElement +
                    // NumberOfElements. Start 5 with count 3 gives 5, 6, 7, and a count of zero
                    // gives an empty list.
                    for (int i = ranges.StartingElement; i < ranges.StartingElement + ranges.NumberOfElements; i++)
                    {
                        list1.Add(i);
                    }
                }
                else if (cnt == 1)
                {
                    cnt++;
                    for (int i = ranges.StartingElement; i < ranges.StartingElement + ranges.NumberOfElements; i++)
                    {
                        list2.Add(i);
                    }
                }
                else if (cnt == 2)
                {
                    cnt++;
                    for (int i = ranges.StartingElement; i < ranges.StartingElement + ranges.NumberOfElements; i++)
                    {
                        list3.Add(i);
                    }
                }
            }
            // With no counters, combinations stays empty and the loop below adds no label. This
            // branch only resolves the buffered code and concatenated text once.
            if(cnt == 0)
            {
                //"L1 Code1 + L1 Code2" -> get value of the two code variables, put them in one string
                string content = "";
                // Code1 and Code2 are found by these fixed names. Each ContentList entry that
                // names a buffered field adds that field's current content, and any other entry is
                // added as literal text. Code1 is built before Code2, and both before the
                // ConcatenateText fields. So a concatenation that lists Code1 gets the built
                // string, while Code1 listing a ConcatenateText field still gets "<Code>".
                var printingFieldCode = bufferPrintingFields.Find(x => x.VariableName.Equals("Code1"));
                if(printingFieldCode != null)
                {
                    var field = fieldManager.Layout.Fields.Find(x => x.VariableName.Equals(printingFieldCode.VariableName));
                    // Unlike the concatenation pass, this loop reads ContentList without a null
                    // check.
                    foreach(var str in field.FieldContent.ContentList)
                    {
                        var printingField = bufferPrintingFields.Find(x => x.VariableName.Equals(str));
                        if (printingField != null)
                        {
                            content += printingField.Content;
                        }
                        else
                        {
                            content += str;
                        }
                    }
                    printingFieldCode.Content = content;
                }
                content = "";
                var printingFieldCode2 = bufferPrintingFields.Find(x => x.VariableName.Equals("Code2"));
                if (printingFieldCode2 != null)
                {
                    var field = fieldManager.Layout.Fields.Find(x => x.VariableName.Equals(printingFieldCode2.VariableName));
                    foreach (var str in field.FieldContent.ContentList)
                    {
                        var printingField = bufferPrintingFields.Find(x => x.VariableName.Equals(str));
                        if (printingField != null)
                        {
                            content += printingField.Content;
                        }
                        else
                        {
                            content += str;
                        }
                    }
                    printingFieldCode2.Content = content;
                }
                if (containsCode)
                {
                    foreach (var field in fieldManager.Layout.Fields)
                    {
                        if (field.FieldType == FieldType.Text)
                        {
                            if (field.FieldContent.TextType.Equals(TextType.ConcatenateText))
                            {
                                var printingField = bufferPrintingFields.Find(x => x.VariableName.Equals(field.VariableName));
                                var concatenatedField = fieldManager.Layout.Fields.Find(x => x.VariableName.Equals(printingField.VariableName));
                                content = "";
                                // A ConcatenateText field with no ContentList ends up with empty
                                // content rather than keeping "<Code>".
                                if (concatenatedField.FieldContent.ContentList != null)
                                {
                                    foreach (var str in concatenatedField.FieldContent.ContentList)
                                    {
                                        var printingField2 = bufferPrintingFields.Find(x => x.VariableName.Equals(str));
                                        if (printingField2 != null)
                                        {
                                            content += printingField2.Content;
                                        }
                                        else
                                        {
                                            content += str;
                                        }
                                    }
                                }
                                printingField.Content = content;
                            }
                        }
                    }
                }
            }
            else if (cnt == 1)
            {
                // The single range is still passed through AllCombinationsOf, so the loop below
                // only ever deals with a list of combinations.
                combinations = BusinessLogicUtils.AllCombinationsOf(list1);
            }
            else if (cnt == 2)
            {
                combinations = BusinessLogicUtils.AllCombinationsOf(list1, list2);
            }
            else if (cnt == 3)
            {
                // Ranges past the third are combined too, one list each.
                combinations = BusinessLogicUtils.AllCombinationsOf(new[] { list1, list2, list3 }.Concat(rangeObjects.Skip(3).Select(r => Enumerable.Range(r.StartingElement, r.NumberOfElements).ToList())).ToArray());
            }

            //Create PrintingFields with content from possible combinations
            foreach (var combo in combinations)
            {
                // Each combo holds one value per counter, at the same position as the counter in
                // counterObjects. That lines up with rangeObjects only because empty counters were
                // dropped from both lists together. The lookup goes by VariableName, so two
                // counters with one name would both read the first one's value.
                foreach (var counter in counterObjects)
                {
                    if (counter.IsLetter)
                    {
                        // The letter counter's value has one subtracted before GetColumnName. This
                        // must stay paired with how AddColFromLetter produced the starting value.
                        bufferPrintingFields.Where(x => x.VariableName.Equals(counter.VariableName)).FirstOrDefault().Content = GenericFunctions.GetColumnName(combo.ElementAt(counterObjects.FindIndex(x => x.VariableName == counter.VariableName)) - 1);
                    }
                    else
                    {
                        if (counter.ZeroPadding)
                        {
                            // Only values below ten are padded, and only to two digits. For
                            // example, 7 becomes "07", 12 stays "12" and 123 stays "123". A
                            // negative value such as -3 already has two characters, so PadLeft
                            // leaves it as "-3".
                            if (combo.ElementAt(counterObjects.FindIndex(x => x.VariableName == counter.VariableName)) < 10)
                            {
                                bufferPrintingFields.Where(x => x.VariableName.Equals(counter.VariableName)).FirstOrDefault().Content = combo.ElementAt(counterObjects.FindIndex(x => x.VariableName == counter.VariableName)).ToString().PadLeft(2, '0');
                            }
                            else
                            {
                                bufferPrintingFields.Where(x => x.VariableName.Equals(counter.VariableName)).FirstOrDefault().Content = combo.ElementAt(counterObjects.FindIndex(x => x.VariableName == counter.VariableName)).ToString();
                            }
                        }
                        else
                        {
                            bufferPrintingFields.Where(x => x.VariableName.Equals(counter.VariableName)).FirstOrDefault().Content = combo.ElementAt(counterObjects.FindIndex(x => x.VariableName == counter.VariableName)).ToString();
                        }
                    }
                }
                //Fill out text of the code fields
                var content = "";
                // This is rebuilt for every combination because the counter fields above have just
                // changed, and code content is assembled from them.
                var printingFieldCode = bufferPrintingFields.Find(x => x.VariableName.Equals("Code1"));
                if (printingFieldCode != null)
                {
                    var field = fieldManager.Layout.Fields.Find(x => x.VariableName.Equals(printingFieldCode.VariableName));
                    foreach (var str in field.FieldContent.ContentList)
                    {
                        var printingField = bufferPrintingFields.Find(x => x.VariableName.Equals(str));
                        if (printingField != null)
                        {
                            content += printingField.Content;
                        }
                        else
                        {
                            content += str;
                        }
                    }
                    printingFieldCode.Content = content;
                }
                content = "";
                var printingFieldCode2 = bufferPrintingFields.Find(x => x.VariableName.Equals("Code2"));
                if (printingFieldCode2 != null)
                {
                    var field = fieldManager.Layout.Fields.Find(x => x.VariableName.Equals(printingFieldCode2.VariableName));
                    foreach (var str in field.FieldContent.ContentList)
                    {
                        var printingField = bufferPrintingFields.Find(x => x.VariableName.Equals(str));
                        if (printingField != null)
                        {
                            content += printingField.Content;
                        }
                        else
                        {
                            content += str;
                        }
                    }
                    printingFieldCode2.Content = content;
                }
                if (containsCode)
                {
                    foreach (var field in fieldManager.Layout.Fields)
                    {
                        if (field.FieldType == FieldType.Text)
                        {
                            if (field.FieldContent.TextType.Equals(TextType.ConcatenateText))
                            {
                                var printingField = bufferPrintingFields.Find(x => x.VariableName.Equals(field.VariableName));
                                var concatenatedField = fieldManager.Layout.Fields.Find(x => x.VariableName.Equals(printingField.VariableName));
                                content = "";
                                if (concatenatedField.FieldContent.ContentList != null)
                                {
                                    foreach (var str in concatenatedField.FieldContent.ContentList)
                                    {
                                        var printingField2 = bufferPrintingFields.Find(x => x.VariableName.Equals(str));
                                        if (printingField2 != null)
                                        {
                                            content += printingField2.Content;
                                        }
                                        else
                                        {
                                            content += str;
                                        }
                                    }
                                }
                                printingField.Content = content;
                            }
                        }
                    }
                }
                PrintingLabel printingLabel = new PrintingLabel();
                // Each label gets ObjectCopier.Clone of the buffer instead of the buffer itself,
                // because the next combination overwrites the buffer's contents.
                printingLabel.PrintingFieldList = ObjectCopier.Clone(bufferPrintingFields);
                printingFieldList.Add(printingLabel);
            }



        }

    }
}
