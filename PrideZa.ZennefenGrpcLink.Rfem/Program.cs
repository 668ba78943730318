// The link executable of RFEM: RFEM starts it (the Model Coordinator with "<pid> MC <mcId>").
using PrideZa.ZennefenGrpcLink.Start;
using PrideZa.ZennefenLinkContracts;

return LinkStart.Run(ZennefenProduct.Rfem, args);
