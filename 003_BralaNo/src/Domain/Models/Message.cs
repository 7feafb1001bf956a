/*
 * Holds one message with its id, sender, timestamp and text.
 */
using System;

namespace BralaNo.Domain.Models
{
    public class Message
    {
        public int Id { get; set; }

        public MessageSenders From { get; set; }

        public DateTime Date { get; set; }

        public string Text { get; set; }
    }
}
