using System.Data.SqlClient;
using System.Windows.Forms;
using pumaSistem;
using pumaArac;

namespace zalbeVo
{
}
