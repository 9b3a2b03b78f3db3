// Stand-in for ABP's DTO types (Volo.Abp.Application.Dtos), which are not served.
using System.Collections.Generic;

namespace Volo.Abp.Application.Dtos;

public class ListResultDto<T>
{
    public IReadOnlyList<T> Items { get; }

    public ListResultDto(IReadOnlyList<T> items)
    {
        Items = items;
    }
}
