/*
 * Declares an empty class with no fields, members or behaviour.
 */
using System.Collections.Generic;

namespace IssueTradeView
{
    class KeyValuePair
    {
    }
}
