/*
 * PrepareDeclaration turns the entries of a DeclarationViewModel's DeclarationKCH1List into an
 * array of named string values for a report. It splits the entries into two groups by TempNumber,
 * 0 and 1, and treats both groups the same way. For each group it counts the entries, then builds
 * 57 running totals, where each total is the previous one plus the sum of one field over that
 * group. The totals therefore depend strictly on the order of the steps. The values are turned
 * into strings, paired with fixed names and returned in one array, first the TempNumber 0 group
 * and then the TempNumber 1 group, with nothing kept between calls.
 */
namespace IS.DaldeNia.UI.Registration.ViewModels
{
    using Common.Helpers;
    using Core.Data;
    using IS.DaldeNia.UI.Common.ViewModel.Registration;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using UIReportManager = IS.DaldeNia.UI.Common.Helpers.ReportManager;

    public static partial class CarReportManager
    {
        #region Methods
        /// <summary>
        /// Подготовка заявления
        /// </summary>
        /// <param name="declaration">Заявление</param>
        /// <returns>Результат выполнения операции подготовки заявления</returns>        
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Много кода")]
        public static UIReportManager.ReportRow[] PrepareDeclaration(DeclarationViewModel declaration)
        {
            // Declared without a value and assigned only once, at the end, after all 116 values
            // exist. If any step throws, the method ends without returning an array, so a caller
            // never sees a partly filled result.
            UIReportManager.ReportRow[] reportData;

            // Base value of the first group: the number of entries that Filter yields for the
            // predicate TempNumber == 0. Entries whose TempNumber is neither 0 nor 1 fall into
            // neither group and affect no row. If the list has no matching entries, this is 0 and
            // every later Sum adds 0, so every row of this group reads "0". The declaration
            // argument must not be null, because its property is read directly and a null
            // reference throws here.
            Int32 passangerCarCount = declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Count();

            // First running total: the count plus the sum of Row11 over the same group. The ?? 0
            // makes a null Row11 count as zero instead of stopping the Sum. Example: three entries
            // with Row11 of 2, null and 4 give a sum of 6, so this total is 3 + 6 = 9.
            Int32 passangerCarCount1 = passangerCarCount + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row11 ?? 0);

            // Each step calls Filter again and enumerates its result afresh rather than reusing an
            // earlier result, so the list is walked once per step. This step adds the Row11 sum a
            // second time. Continuing the example, 9 + 6 = 15, and the next two steps give 21 and
            // 27 for passangerCarCount3 and passangerCarCount4.
            Int32 passangerCarCount2 = passangerCarCount1 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row11 ?? 0);

            // LINQ Sum over Int32 checks for overflow and throws OverflowException when one
            // field's sum passes Int32.MaxValue. The + that joins the totals is not inside a
            // checked block.
            Int32 passangerCarCount3 = passangerCarCount2 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row11 ?? 0);

            Int32 passangerCarCount4 = passangerCarCount3 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row11 ?? 0);

            // Steps 5 to 8 each add the RowSam1 sum, with null treated as 0. Example: if RowSam1
            // sums to 10 and passangerCarCount4 is 27, the four totals are 37, 47, 57 and 67.
            Int32 passangerCarCount5 = passangerCarCount4 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.RowSam1 ?? 0);

            Int32 passangerCarCount6 = passangerCarCount5 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.RowSam1 ?? 0);

            Int32 passangerCarCount7 = passangerCarCount6 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.RowSam1 ?? 0);

            Int32 passangerCarCount8 = passangerCarCount7 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.RowSam1 ?? 0);

            // Row21 is added in three steps, 9 to 11, where Row11 and RowSam1 are added in four
            // each. If Row21 sums to 1, then starting from 67 the totals are 68, 69 and 70.
            Int32 passangerCarCount9 = passangerCarCount8 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row21 ?? 0);

            Int32 passangerCarCount10 = passangerCarCount9 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row21 ?? 0);

            Int32 passangerCarCount11 = passangerCarCount10 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row21 ?? 0);

            // Steps 12 to 15 add the Row31 sum four times. Each total still includes all earlier
            // field sums, so a change to any earlier field shifts every later row of the group.
            Int32 passangerCarCount12 = passangerCarCount11 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row31 ?? 0);

            Int32 passangerCarCount13 = passangerCarCount12 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row31 ?? 0);

            Int32 passangerCarCount14 = passangerCarCount13 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row31 ?? 0);

            Int32 passangerCarCount15 = passangerCarCount14 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row31 ?? 0);

            // Steps 16 to 19 add the Row41 sum, with null counted as 0. The total for step n is
            // stored under the name with suffix n in the result array.
            Int32 passangerCarCount16 = passangerCarCount15 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row41 ?? 0);

            Int32 passangerCarCount17 = passangerCarCount16 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row41 ?? 0);

            Int32 passangerCarCount18 = passangerCarCount17 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row41 ?? 0);

            Int32 passangerCarCount19 = passangerCarCount18 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row41 ?? 0);

            // Steps 20 to 24 add the Row81 sum five times, the longest run of one field in the
            // chain. A Row81 sum of 2 therefore raises the group's totals by 10 between
            // passangerCarCount19 and passangerCarCount24.
            Int32 passangerCarCount20 = passangerCarCount19 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row81 ?? 0);

            Int32 passangerCarCount21 = passangerCarCount20 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row81 ?? 0);

            Int32 passangerCarCount22 = passangerCarCount21 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row81 ?? 0);

            Int32 passangerCarCount23 = passangerCarCount22 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row81 ?? 0);

            Int32 passangerCarCount24 = passangerCarCount23 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row81 ?? 0);

            // Steps 25 to 27 add the Row51 sum three times. The fields do not follow their numeric
            // order: Row81 comes before Row51, Row61 and Row71.
            Int32 passangerCarCount25 = passangerCarCount24 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row51 ?? 0);

            Int32 passangerCarCount26 = passangerCarCount25 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row51 ?? 0);

            Int32 passangerCarCount27 = passangerCarCount26 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row51 ?? 0);

            // Steps 28 to 31 add the Row61 sum, with null treated as 0.
            Int32 passangerCarCount28 = passangerCarCount27 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row61 ?? 0);

            Int32 passangerCarCount29 = passangerCarCount28 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row61 ?? 0);

            Int32 passangerCarCount30 = passangerCarCount29 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row61 ?? 0);

            Int32 passangerCarCount31 = passangerCarCount30 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row61 ?? 0);

            // Steps 32 to 35 add the Row71 sum. With this step the chain has used every field
            // ending in 1 and RowSam1. From step 36 it continues with the fields ending in 2 or 3
            // and RowSam2.
            Int32 passangerCarCount32 = passangerCarCount31 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row71 ?? 0);

            Int32 passangerCarCount33 = passangerCarCount32 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row71 ?? 0);

            Int32 passangerCarCount34 = passangerCarCount33 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row71 ?? 0);

            Int32 passangerCarCount35 = passangerCarCount34 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row71 ?? 0);

            // Steps 36 to 39 add the Row12 sum four times. The total carried in already includes
            // every earlier sum, so passangerCarCount36 is the group count plus 35 field sums
            // before this one is added.
            Int32 passangerCarCount36 = passangerCarCount35 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row12 ?? 0);

            Int32 passangerCarCount37 = passangerCarCount36 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row12 ?? 0);

            Int32 passangerCarCount38 = passangerCarCount37 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row12 ?? 0);

            Int32 passangerCarCount39 = passangerCarCount38 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row12 ?? 0);

            // Steps 40 to 43 add the RowSam2 sum, with null counted as 0.
            Int32 passangerCarCount40 = passangerCarCount39 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.RowSam2 ?? 0);

            Int32 passangerCarCount41 = passangerCarCount40 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.RowSam2 ?? 0);

            Int32 passangerCarCount42 = passangerCarCount41 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.RowSam2 ?? 0);

            Int32 passangerCarCount43 = passangerCarCount42 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.RowSam2 ?? 0);

            // Steps 44 and 45 add the Row22 sum, steps 46 and 47 add Row23, and steps 48 and 49
            // add Row22 again. Row22 thus enters four times overall, in two runs on either side of
            // Row23.
            Int32 passangerCarCount44 = passangerCarCount43 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row22 ?? 0);

            Int32 passangerCarCount45 = passangerCarCount44 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row22 ?? 0);

            // Row23 is added at steps 46 and 47 only. The totals there already include the two
            // Row22 sums from steps 44 and 45.
            Int32 passangerCarCount46 = passangerCarCount45 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row23 ?? 0);

            Int32 passangerCarCount47 = passangerCarCount46 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row23 ?? 0);

            // Second Row22 run. Example: if passangerCarCount43 is T, Row22 sums to 1 and Row23
            // sums to 5, steps 44 to 49 give T+1, T+2, T+7, T+12, T+13 and T+14.
            Int32 passangerCarCount48 = passangerCarCount47 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row22 ?? 0);

            Int32 passangerCarCount49 = passangerCarCount48 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row22 ?? 0);

            // Steps 50 to 53 add the Row32 sum four times, with null treated as 0.
            Int32 passangerCarCount50 = passangerCarCount49 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row32 ?? 0);

            Int32 passangerCarCount51 = passangerCarCount50 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row32 ?? 0);

            Int32 passangerCarCount52 = passangerCarCount51 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row32 ?? 0);

            Int32 passangerCarCount53 = passangerCarCount52 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row32 ?? 0);

            // Steps 54 to 57 add the Row42 sum. passangerCarCount57 is the last and, when no field
            // value is negative, the largest total of the group, because every step only adds. A
            // negative field value lowers it.
            Int32 passangerCarCount54 = passangerCarCount53 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row42 ?? 0);

            Int32 passangerCarCount55 = passangerCarCount54 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row42 ?? 0);

            Int32 passangerCarCount56 = passangerCarCount55 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row42 ?? 0);

            Int32 passangerCarCount57 = passangerCarCount56 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 0).Sum(x => x.Row42 ?? 0);

            // The second group repeats the whole chain for entries with TempNumber == 1. It starts
            // from its own count and carries nothing over from the first group's totals, so both
            // groups are computed independently from the same list.
            Int32 motoBusCount = declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Count();

            // Same as the first group's Row11 step, with null counted as 0. Example: two entries
            // with Row11 of 1 and 1 give 2 + 2 = 4, and the next three steps give 6, 8 and 10.
            Int32 motoBusCount1 = motoBusCount + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row11 ?? 0);

            Int32 motoBusCount2 = motoBusCount1 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row11 ?? 0);

            Int32 motoBusCount3 = motoBusCount2 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row11 ?? 0);

            Int32 motoBusCount4 = motoBusCount3 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row11 ?? 0);

            // Steps 5 to 8 add the RowSam1 sum, with the same step positions as in the first
            // group. Rows with the same suffix in both groups share a field sequence only while
            // both chains are edited together.
            Int32 motoBusCount5 = motoBusCount4 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.RowSam1 ?? 0);

            Int32 motoBusCount6 = motoBusCount5 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.RowSam1 ?? 0);

            Int32 motoBusCount7 = motoBusCount6 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.RowSam1 ?? 0);

            Int32 motoBusCount8 = motoBusCount7 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.RowSam1 ?? 0);

            // Steps 9 to 11 add the Row21 sum three times, the same as in the first group.
            Int32 motoBusCount9 = motoBusCount8 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row21 ?? 0);

            Int32 motoBusCount10 = motoBusCount9 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row21 ?? 0);

            Int32 motoBusCount11 = motoBusCount10 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row21 ?? 0);

            // Steps 12 to 15 add the Row31 sum. The Filter call runs again on every step here too,
            // so the list is enumerated once per step for this group as well.
            Int32 motoBusCount12 = motoBusCount11 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row31 ?? 0);

            Int32 motoBusCount13 = motoBusCount12 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row31 ?? 0);

            Int32 motoBusCount14 = motoBusCount13 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row31 ?? 0);

            Int32 motoBusCount15 = motoBusCount14 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row31 ?? 0);

            // Steps 16 to 19 add the Row41 sum, with null treated as 0.
            Int32 motoBusCount16 = motoBusCount15 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row41 ?? 0);

            Int32 motoBusCount17 = motoBusCount16 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row41 ?? 0);

            Int32 motoBusCount18 = motoBusCount17 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row41 ?? 0);

            Int32 motoBusCount19 = motoBusCount18 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row41 ?? 0);

            // Steps 20 to 24 add the Row81 sum five times. A Row81 sum of 3 raises this group's
            // totals by 15 over these steps.
            Int32 motoBusCount20 = motoBusCount19 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row81 ?? 0);

            Int32 motoBusCount21 = motoBusCount20 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row81 ?? 0);

            Int32 motoBusCount22 = motoBusCount21 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row81 ?? 0);

            Int32 motoBusCount23 = motoBusCount22 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row81 ?? 0);

            Int32 motoBusCount24 = motoBusCount23 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row81 ?? 0);

            // Steps 25 to 27 add the Row51 sum three times.
            Int32 motoBusCount25 = motoBusCount24 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row51 ?? 0);

            Int32 motoBusCount26 = motoBusCount25 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row51 ?? 0);

            Int32 motoBusCount27 = motoBusCount26 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row51 ?? 0);

            // Steps 28 to 31 add the Row61 sum, with null counted as 0.
            Int32 motoBusCount28 = motoBusCount27 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row61 ?? 0);

            Int32 motoBusCount29 = motoBusCount28 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row61 ?? 0);

            Int32 motoBusCount30 = motoBusCount29 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row61 ?? 0);

            Int32 motoBusCount31 = motoBusCount30 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row61 ?? 0);

            // Steps 32 to 35 add the Row71 sum, which completes this group's run of fields ending
            // in 1 and RowSam1.
            Int32 motoBusCount32 = motoBusCount31 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row71 ?? 0);

            Int32 motoBusCount33 = motoBusCount32 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row71 ?? 0);

            Int32 motoBusCount34 = motoBusCount33 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row71 ?? 0);

            Int32 motoBusCount35 = motoBusCount34 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row71 ?? 0);

            // Steps 36 to 39 add the Row12 sum four times.
            Int32 motoBusCount36 = motoBusCount35 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row12 ?? 0);

            Int32 motoBusCount37 = motoBusCount36 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row12 ?? 0);

            Int32 motoBusCount38 = motoBusCount37 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row12 ?? 0);

            Int32 motoBusCount39 = motoBusCount38 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row12 ?? 0);

            // Steps 40 to 43 add the RowSam2 sum. Any overflow in a single field's Sum throws here
            // just as in the first group.
            Int32 motoBusCount40 = motoBusCount39 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.RowSam2 ?? 0);

            Int32 motoBusCount41 = motoBusCount40 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.RowSam2 ?? 0);

            Int32 motoBusCount42 = motoBusCount41 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.RowSam2 ?? 0);

            Int32 motoBusCount43 = motoBusCount42 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.RowSam2 ?? 0);

            // Steps 44 and 45 add the Row22 sum. As in the first group, Row22 comes back at steps
            // 48 and 49 after Row23.
            Int32 motoBusCount44 = motoBusCount43 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row22 ?? 0);

            Int32 motoBusCount45 = motoBusCount44 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row22 ?? 0);

            // Steps 46 and 47 add the Row23 sum, with null treated as 0.
            Int32 motoBusCount46 = motoBusCount45 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row23 ?? 0);

            Int32 motoBusCount47 = motoBusCount46 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row23 ?? 0);

            // Second Row22 run for this group. Row22 enters this group's totals four times in all.
            Int32 motoBusCount48 = motoBusCount47 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row22 ?? 0);

            Int32 motoBusCount49 = motoBusCount48 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row22 ?? 0);

            // Steps 50 to 53 add the Row32 sum four times.
            Int32 motoBusCount50 = motoBusCount49 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row32 ?? 0);

            Int32 motoBusCount51 = motoBusCount50 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row32 ?? 0);

            Int32 motoBusCount52 = motoBusCount51 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row32 ?? 0);

            Int32 motoBusCount53 = motoBusCount52 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row32 ?? 0);

            // Steps 54 to 57 add the Row42 sum, with null counted as 0.
            Int32 motoBusCount54 = motoBusCount53 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row42 ?? 0);

            Int32 motoBusCount55 = motoBusCount54 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row42 ?? 0);

            Int32 motoBusCount56 = motoBusCount55 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row42 ?? 0);

            // motoBusCount57 is the final total of the second group, built in the same 57 steps as
            // passangerCarCount57.
            Int32 motoBusCount57 = motoBusCount56 + declaration.DeclarationKCH1List.Filter<ReportKCH1ConsolidatedView>(x => x.TempNumber == 1).Sum(x => x.Row42 ?? 0);

            // Builds 116 rows in order: the first group's count as NUMBER1_RECORDS and its totals
            // as NUMBER_TEMP_RECORDS_1 to 57, then the second group's count as NUMBER2_RECORDS and
            // its totals as NUMBER2_TEMP_RECORDS_1 to 57. Each suffix equals the index of its
            // variable. The first group's counter name has a 1, but its total names do not. Each
            // value goes through Int32.ToString() with no format, which uses the current culture.
            // Renaming a string changes the key the row carries.
            reportData = new[]      
                         {
                            new UIReportManager.ReportRow("NUMBER1_RECORDS", passangerCarCount.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_1", passangerCarCount1.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_2", passangerCarCount2.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_3", passangerCarCount3.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_4", passangerCarCount4.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_5", passangerCarCount5.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_6", passangerCarCount6.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_7", passangerCarCount7.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_8", passangerCarCount8.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_9", passangerCarCount9.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_10", passangerCarCount10.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_11", passangerCarCount11.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_12", passangerCarCount12.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_13", passangerCarCount13.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_14", passangerCarCount14.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_15", passangerCarCount15.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_16", passangerCarCount16.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_17", passangerCarCount17.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_18", passangerCarCount18.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_19", passangerCarCount19.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_20", passangerCarCount20.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_21", passangerCarCount21.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_22", passangerCarCount22.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_23", passangerCarCount23.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_24", passangerCarCount24.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_25", passangerCarCount25.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_26", passangerCarCount26.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_27", passangerCarCount27.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_28", passangerCarCount28.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_29", passangerCarCount29.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_30", passangerCarCount30.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_31", passangerCarCount31.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_32", passangerCarCount32.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_33", passangerCarCount33.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_34", passangerCarCount34.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_35", passangerCarCount35.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_36", passangerCarCount36.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_37", passangerCarCount37.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_38", passangerCarCount38.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_39", passangerCarCount39.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_40", passangerCarCount40.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_41", passangerCarCount41.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_42", passangerCarCount42.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_43", passangerCarCount43.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_44", passangerCarCount44.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_45", passangerCarCount45.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_46", passangerCarCount46.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_47", passangerCarCount47.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_48", passangerCarCount48.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_49", passangerCarCount49.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_50", passangerCarCount50.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_51", passangerCarCount51.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_52", passangerCarCount52.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_53", passangerCarCount53.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_54", passangerCarCount54.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_55", passangerCarCount55.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_56", passangerCarCount56.ToString()),
                            new UIReportManager.ReportRow("NUMBER_TEMP_RECORDS_57", passangerCarCount57.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_RECORDS", motoBusCount.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_1", motoBusCount1.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_2", motoBusCount2.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_3", motoBusCount3.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_4", motoBusCount4.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_5", motoBusCount5.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_6", motoBusCount6.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_7", motoBusCount7.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_8", motoBusCount8.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_9", motoBusCount9.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_10", motoBusCount10.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_11", motoBusCount11.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_12", motoBusCount12.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_13", motoBusCount13.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_14", motoBusCount14.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_15", motoBusCount15.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_16", motoBusCount16.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_17", motoBusCount17.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_18", motoBusCount18.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_19", motoBusCount19.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_20", motoBusCount20.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_21", motoBusCount21.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_22", motoBusCount22.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_23", motoBusCount23.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_24", motoBusCount24.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_25", motoBusCount25.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_26", motoBusCount26.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_27", motoBusCount27.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_28", motoBusCount28.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_29", motoBusCount29.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_30", motoBusCount30.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_31", motoBusCount31.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_32", motoBusCount32.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_33", motoBusCount33.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_34", motoBusCount34.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_35", motoBusCount35.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_36", motoBusCount36.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_37", motoBusCount37.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_38", motoBusCount38.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_39", motoBusCount39.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_40", motoBusCount40.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_41", motoBusCount41.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_42", motoBusCount42.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_43", motoBusCount43.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_44", motoBusCount44.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_45", motoBusCount45.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_46", motoBusCount46.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_47", motoBusCount47.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_48", motoBusCount48.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_49", motoBusCount49.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_50", motoBusCount50.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_51", motoBusCount51.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_52", motoBusCount52.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_53", motoBusCount53.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_54", motoBusCount54.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_55", motoBusCount55.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_56", motoBusCount56.ToString()),
                            new UIReportManager.ReportRow("NUMBER2_TEMP_RECORDS_57", motoBusCount57.ToString())
                         };

            // A new array is built on every call and no reference to it is kept, so the caller
            // owns the returned rows.
            return reportData;
        }
        #endregion
    }
}
