/*
 * A link for the host to show, with the text that names it.
 */
using System;

namespace BelvoRa.Models
{
    public class URLWithTitle
    {
        public String Title { get; set; }
        public Uri URL { get; set; }
    }
}
