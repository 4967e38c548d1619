/*
 * Checks BloodApplyHandler.ToDataTable<T>, which makes one column per property of T and one row
 * per list element. Nullable properties become columns of their underlying type, and null values
 * become DBNull.
 */
using System;
using System.Collections;
using System.Data;
using com.obvivio.his.model.extdto;
using Xunit;

namespace Com.Obvivio.OutpatientEMR.Apply.Tests
{
    public class BloodApplyHandlerTests
    {
        private readonly BloodApplyHandler handler = new BloodApplyHandler();

        [Fact]
        public void ToDataTable_MakesOneColumnPerPropertyWithNullableUnwrapped()
        {
            // A null list still gives the full set of columns, with no rows.
            DataTable table = handler.ToDataTable<Xk_xyck00ExtDTO>(null);

            Assert.Equal(typeof(Xk_xyck00ExtDTO).GetProperties().Length, table.Columns.Count);
            Assert.Equal(0, table.Rows.Count);
            // Sxsl00 holds null until it is set, yet its column is typed double, so the nullable
            // wrapper is removed.
            Assert.Equal(typeof(double), handler.ToDataTable<Xk_sxsq00ExtDTO>(new ArrayList()).Columns["Sxsl00"].DataType);
        }

        [Fact]
        public void ToDataTable_CopiesValuesInListOrderAndNullsAsDBNull()
        {
            Xk_sxsq00ExtDTO first = new Xk_sxsq00ExtDTO();
            first.Sqdh00 = "1";
            first.Sxsl00 = 2.5;
            Xk_sxsq00ExtDTO second = new Xk_sxsq00ExtDTO();
            second.Sqdh00 = "2";

            DataTable table = handler.ToDataTable<Xk_sxsq00ExtDTO>(new ArrayList { first, second });

            Assert.Equal("1", table.Rows[0]["Sqdh00"]);
            Assert.Equal(2.5, table.Rows[0]["Sxsl00"]);
            Assert.Equal("2", table.Rows[1]["Sqdh00"]);
            // The second element never set Sxsl00, so its cell holds DBNull.Value rather than
            // null.
            Assert.Equal(DBNull.Value, table.Rows[1]["Sxsl00"]);
        }

        [Fact]
        public void ToDataTable_RejectsAnElementOfAnotherType()
        {
            ArrayList list = new ArrayList { new Xk_sxsq00ExtDTO(), new Xk_xyck00ExtDTO() };

            // A list that mixes two DTO types fails with a plain Exception, not a more specific
            // type, carrying the message asserted next.
            Exception ex = Assert.Throws<Exception>(() => handler.ToDataTable<Xk_sxsq00ExtDTO>(list));
            Assert.Equal("要转换的集合元素类型不一致", ex.Message);
        }
    }
}
