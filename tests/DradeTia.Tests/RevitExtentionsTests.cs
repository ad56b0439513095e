/*
 * Checks how CantReplaceWarningSwallower answers the failures raised in a transaction, and how
 * RadiatorSymbolInfo formats itself. Failures are built directly from a definition id and a list
 * of resolution types. The swallower continues while they can be resolved. It rolls back after
 * repeated attempts, or when the family cannot-make-type failure is present.
 */
using System;
using System.Globalization;
using System.IO;
using Autodesk.Revit.DB;
using DradeTia.Revit.Extentions.Calculate.Heating;
using DradeTia.Revit.Extentions.Forms;
using Xunit;

namespace DradeTia.Tests;

public class RevitExtentionsTests
{
    /// <summary>
    /// A new GUID gives a definition id that matches no built-in failure.
    /// </summary>
    static FailureMessageAccessor Warning() => new FailureMessageAccessor(new FailureDefinitionId(Guid.NewGuid()));

    [Fact]
    public void WarningSwallower_ContinuesWhenFailuresCanStillBeResolved()
    {
        var failures = new FailuresAccessor("Place");
        failures.AddFailure(Warning(), FailureResolutionType.DeleteElements, FailureResolutionType.FixElements);

        Assert.Equal(FailureProcessingResult.Continue, new CantReplaceWarningSwallower().PreprocessFailures(failures));
        // With no failures at all, the result is also Continue.
        Assert.Equal(FailureProcessingResult.Continue, new CantReplaceWarningSwallower().PreprocessFailures(new FailuresAccessor("Empty")));
    }

    [Fact]
    public void WarningSwallower_RollsBackAfterThreeAttemptsAndTellsTheUser()
    {
        var failures = new FailuresAccessor("Place");
        failures.AddFailure(Warning());
        failures.AddFailure(Warning(), FailureResolutionType.Default, FailureResolutionType.DeleteElements, FailureResolutionType.FixElements);
        // Console output is captured so the swallower's message can be checked, and the old writer
        // is restored even if the assertion fails.
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Assert.Equal(FailureProcessingResult.ProceedWithRollBack, new CantReplaceWarningSwallower().PreprocessFailures(failures));
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("Cannot resolve failures - transaction will be rolled back.", output.ToString());
    }

    [Fact]
    public void WarningSwallower_RollsBackWhenAFamilyTypeCannotBeMade()
    {
        var failures = new FailuresAccessor("Load family");
        failures.AddFailure(new FailureMessageAccessor(new FailureDefinitionId(BuiltInFailures.FamilyFailures.CannotMakeTypeCB.Guid)));

        Assert.Equal(FailureProcessingResult.ProceedWithRollBack, new CantReplaceWarningSwallower().PreprocessFailures(failures));
    }

    [Fact]
    public void RadiatorSymbolInfo_PrintsSymbolIdPowerAndLength()
    {
        var doc = new Document();
        var symbol = new FamilySymbol(new Family(doc, "Radiator"), "600");
        var culture = CultureInfo.CurrentCulture;
        // The invariant culture fixes the decimal point, so 1500.5 prints as 1500.5 rather than
        // with a comma.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        try
        {
            Assert.Equal("symbolId=" + symbol.Id.IntegerValue + ";Power=1500.5;Length=600", new RadiatorSymbolInfo(symbol, 1500.5, 600).ToString());
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }
}
