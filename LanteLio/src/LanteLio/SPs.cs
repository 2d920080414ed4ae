/*
 * Declares an empty public class in the LanteLio namespace, with no members yet.
 */
using System.Data.Common;
using SubSonic;

namespace LanteLio {
    public class SPs {
		
    }
}
