using System.Collections.Generic;

namespace Winton.Core
{
    /// <summary>
    /// A request that carries the user's answers to earlier questions, as "flag_answer" strings.
    /// </summary>
    public interface IUserResponsed
    {
        List<string> UserResponsed { get; set; }
    }
}
