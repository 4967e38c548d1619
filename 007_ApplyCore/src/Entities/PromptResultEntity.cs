/*
 * Holds a prompt's text, entered value and whether it succeeded.
 */
namespace Apply.Core.Entities
{
    public class PromptResultEntity
    {
        public string Text { get; set; }

        public string Value { get; set; }

        public bool IsSuccess { get; set; }
    }
}
