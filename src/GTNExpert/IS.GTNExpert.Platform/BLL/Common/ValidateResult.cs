/*
 * Collects validation messages; a result is valid exactly while it holds no message.
 */
using System.Collections.Generic;
using IS.GTNExpert.Platform.BLL.Infrastructure.Enum;

namespace IS.GTNExpert.Platform.BLL.Common
{
    public class ValidateResult
    {
        public List<string> Messages { get; } = new List<string>();

        public bool IsValid
        {
            get { return Messages.Count == 0; }
        }

        /// <summary>
        /// Each call appends one message and so makes the result invalid.
        /// </summary>
        public void AddError(string message, MessageType type)
        {
            Messages.Add(message);
        }
    }
}
