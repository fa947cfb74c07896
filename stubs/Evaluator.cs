// Stands in for Evaluator, the expression evaluator that EvteTo runs each data item's formula through
// (after the caller has put the reading in place of x). It hands on to System.Data.DataTable.Compute.
using System.Data;

namespace EvteTo
{
    public class Evaluator
    {
        private readonly DataTable table = new DataTable();

        public object Eval(string expression) => table.Compute(expression, "");
    }
}
