/*
 * Checks three behaviours of the user-defined-forces code. The module's Registre call leaves a
 * container that resolves the interface to UserDefinedForcesService. Constructing a TypeTable
 * registers the record types by name with WsDataRecorderTypeTable as a side effect. A transaction
 * id built from a task ident and a name decodes back to that pair.
 */
using System;
using SyneLin.Common;
using SyneLin.UserDefinedForces.Service;
using SyneLin.UserDefinedForces.Service.Data;
using SyneLin.UserDefinedForces.Service.Service;
using Xunit;

namespace Backend.Tests;

public class Part081UserDefinedForcesTests
{
    [Fact]
    public void Registre_registers_the_service_and_it_resolves()
    {
        var container = new WsServiceContainer();

        new Module().Registre(container);

        Assert.IsType<UserDefinedForcesService>(container.Resolve<IUserDefinedForcesService>());
    }

    [Fact]
    public void The_type_table_registers_the_record_types_when_it_is_first_created()
    {
        _ = new TypeTable();

        Assert.True(WsDataRecorderTypeTable.TryGetType("LoadCases", out Type loadCases));
        Assert.Equal(typeof(LoadCaseData), loadCases);
        Assert.True(WsDataRecorderTypeTable.TryGetType("UserForces", out Type userForces));
        Assert.Equal(typeof(UserDefinedForcesDataItem), userForces);
    }

    /// <summary>
    /// The second case shows that a bar inside the name cuts it: encoding "a|b" decodes to only
    /// "a", so names containing a bar do not round trip.
    /// </summary>
    [Theory]
    [InlineData("LC 1", "LC 1")]
    [InlineData("a|b", "a")]
    public void Transaction_ids_decode_to_their_task_and_name_up_to_a_bar(string name, string decoded)
    {
        string id = TaskTable.TransactionID(TaskIdent.UserForces, name);

        Assert.Equal(Tuple.Create(TaskIdent.UserForces, decoded), TaskTable.TransactionDecode(id));
        // Decoding does not accept just any text: an id such as "Nothing|x", not made by
        // TransactionID, throws ArgumentException.
        Assert.Throws<ArgumentException>(() => TaskTable.TransactionDecode("Nothing|x"));
    }
}
