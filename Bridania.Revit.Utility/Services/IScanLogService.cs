/*
 * Runs a call given as an expression, times it and records the duration under the called method's
 * name.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Bridania.Revit.Dto;

namespace Bridania.Revit.Utility.Services
{
    public interface IScanLogService
    {
        IEnumerable<BomScanPerformanceLogDto> Logs { get; }
        void Log(Expression<Action> exp);
        T Log<T>(Expression<Func<T>> exp);
        Task Log(Expression<Func<Task>> exp);
    }
}
