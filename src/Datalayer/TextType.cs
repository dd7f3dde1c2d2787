/*
 * Kinds of content a text field can hold, each with a display label; the Add methods in
 * FieldManager set only StaticText, PromptText or ConcatenateText.
 */
using System.ComponentModel;

namespace BelteNia.Datalayer
{
    public enum TextType
    {
        [Description("Static Text")]
        StaticText,
        [Description("Prompt Text")]
        PromptText,
        [Description("Text List")]
        TextList,
        [Description("Date")]
        Date,
        [Description("Number Range")]
        NumberRange,
        [Description("Incrementing Letter")]
        IncrementingLetter,
        [Description("Concatenate Text")]
        ConcatenateText
    }
}
