/*
 * Four enum members with no explicit values, so they are numbered 0 to 3 in declaration order.
 */
using System;

namespace BillService.Enum
{
    public enum EUserDataName
    {
        UnRegisterBillData,
        RegisterBillData,
        outBillData,
        AlreadyOutBillData
    }
}
