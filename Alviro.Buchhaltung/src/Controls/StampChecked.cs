/*
 * Declares the StampChecked delegate type, a void callback that receives one Stamp.
 */
using System.Windows.Forms;

using DataAccess;
using Alviro.Common;
using DataAccess.Buchhaltung.Buchen;
using Alviro.Buchhaltung.Interfaces;
using Alviro.Buchhaltung.Interfaceses;
using Alviro.Buchhaltung.Vouchers.Classes;


namespace Alviro.Buchhaltung.Controls
{
    delegate void StampChecked(Stamp checkedStamp);
}
