/*
 * Names the slip modules, numbered 0 to 5 in declaration order.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore;

public enum SelnotiaModul
{
    DepoTransferFisi,
    MalKabulFisi,
    MalCikisFisi,
    SatinAlmaIadeFisi,
    SatisIadeFisi,
    SayimFisi
}
