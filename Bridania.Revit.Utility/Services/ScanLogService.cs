/*
 * Times calls passed as lambdas and appends one entry per call, holding the method name and
 * elapsed time, to an in-memory list exposed through Logs. Each lambda body must be a direct
 * method call, since the name comes from casting the body to MethodCallExpression. The expression
 * is compiled on every call, and that compile time is not included in the measured duration.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Bridania.Revit.Dto;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Bridania.Revit.Utility.Services
{
    public sealed class ScanLogService : IScanLogService
    {
        public IEnumerable<BomScanPerformanceLogDto> Logs => _logs;
        private List<BomScanPerformanceLogDto> _logs = new List<BomScanPerformanceLogDto>();

        private void Log(string area, TimeSpan duration)
        {
            _logs.Add(new BomScanPerformanceLogDto
            {
                Area = area,
                Duration = duration
            });
        }

        public void Log(Expression<Action> exp)
        {
            var stopwatch = Stopwatch.StartNew();
            // If the call throws, no entry is recorded because the exception leaves before the Log
            // step.
            exp.Compile()();
            stopwatch.Stop();
            // Only the method name is kept, so calls to overloads or to same-named methods on
            // different types share one area label.
            Log(((MethodCallExpression)exp.Body).Method.Name, stopwatch.Elapsed);
        }

        public T Log<T>(Expression<Func<T>> exp)
        {
            var stopwatch = Stopwatch.StartNew();
            var result = exp.Compile()();
            stopwatch.Stop();
            Log(((MethodCallExpression)exp.Body).Method.Name, stopwatch.Elapsed);
            return result;
        }

        public async Task Log(Expression<Func<Task>> exp)
        {
            var stopwatch = Stopwatch.StartNew();
            // The duration covers the whole awaited task, not only the synchronous part before the
            // first await.
            await exp.Compile()();
            stopwatch.Stop();
            Log(((MethodCallExpression)exp.Body).Method.Name, stopwatch.Elapsed);
        }
    }
}
