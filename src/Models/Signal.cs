/*
 * One stored signal: who sent it and when, stamped in UTC by the controller.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace CommunicationRig.Models
{
    public class Signal
    {
        public int Id { get; set; }

        [Required]
        public string Username { get; set; }

        public DateTime Timestamp { get; set; }
    }
}
