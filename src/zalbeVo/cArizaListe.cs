using System.Data.SqlClient;
using System.Windows.Forms;
using pumaSistem;
using pumaSistem.Type;
using pumaSistem.App;
using pumaStok;
using pumaCari;
using pumaPersonel;
using pumaArac;
using pumaMerkez;

namespace zalbeVo
{
}
