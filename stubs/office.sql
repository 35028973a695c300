-- Sample rows for the SQLite database that stands in for the office SQL Server (run by the example on a new file).
INSERT INTO TCondominio (CodCondominio, Nome, Morada, NContribuinte, Estado) VALUES
    ('C001', 'Edificio Aurora', 'Rua das Flores 10, Lisboa', '900100200', '2'),
    ('C002', 'Edificio Bela Vista', 'Avenida Central 200, Lisboa', '900100300', '2'),
    ('C003', 'Edificio Castelo', 'Rua do Castelo 5, Porto', '900100400', '3');

INSERT INTO TZona (CodZona, Nome, CommonholdId) VALUES
    (1, 'Zona Centro', 'C001');

INSERT INTO TPagador (CodPagador, Nome, Morada, MoradaFact, Email, Telefones, NContribuinte, BIPagador, Conjuge, NContribuinteConjuge, Email1, Email2) VALUES
    (1, 'Maria Santos', 'Rua das Flores 10, 1 Esq', 'Rua das Flores 10, 1 Esq', 'maria@example.org', '910000001', '100000001', '11111111', 'Joao Santos', '100000002', 'joao@example.org', ''),
    (2, 'Joao Santos', 'Rua das Flores 10, 1 Esq', 'Rua das Flores 10, 1 Esq', 'joao@example.org', '910000002', '100000002', '22222222', 'Maria Santos', '100000001', 'maria@example.org', ''),
    (3, 'Pedro Costa', 'Avenida Central 200, R/C Dto', 'Avenida Central 200, R/C Dto', 'pedro@example.org', '910000003', '100000003', '33333333', '', '', '', '');

-- A unit with no tenant carries its landlord in CodInquilino.
INSERT INTO TFraccao (CodFraccao, Nome, CodCondominio, CodProprietario, CodInquilino, CodZona) VALUES
    ('C001-A', '1 Esq', 'C001', 1, 1, 1),
    ('C001-B', '1 Dto', 'C001', 2, 2, 1),
    ('C002-A', 'R/C Dto', 'C002', 3, 1, 1),
    ('C003-A', '2 Dto', 'C003', 1, 1, 1);

INSERT INTO TAssembleiaExt (CodAssembleia, CodCondominio, Ata, DataInicio, DataFim, AprovacaoContas) VALUES
    (1, 'C001', 12, '2024-01-01 00:00:00', '2024-12-31 00:00:00', 1),
    (2, 'C001', NULL, '2025-01-01 00:00:00', '2025-12-31 00:00:00', 0),
    (3, 'C002', 7, '2025-01-01 00:00:00', '2025-12-31 00:00:00', 1);

INSERT INTO TConta (CodConta, CodTipoConta, NIB, Conta, Banco, IsMain, OwnerType) VALUES
    (1, 1, '003500010000123456789', 'Conta a ordem', 'Banco do Bairro', 1, 'C'),
    (2, 1, '001000020000987654321', 'Conta a ordem', 'Banco da Praca', 1, 'C');

INSERT INTO TContaCondom (CodContaCondom, CodConta, CodCondominio, ContaPrincipal) VALUES
    (1, 1, 'C001', 1),
    (2, 2, 'C002', 1);

INSERT INTO TAviso (CodAviso, CodCondominio, CodPagador, CodFraccao, CodProc, NAviso, Descricao, Debito, Valor, DtVencimento, DtEmissao) VALUES
    (1, 'C001', 1, 'C001-A', 1, 101, 'Quota de novembro', '0.0', '45.50', '2026-11-08 00:00:00', '2026-11-01 00:00:00'),
    (2, 'C001', 1, 'C001-A', 2, 102, 'Quota de dezembro', '45.50', '45.50', '2026-12-08 00:00:00', '2026-12-01 00:00:00'),
    (3, 'C001', 2, 'C001-B', 2, 103, 'Quota de dezembro', '38.00', '38.00', '2026-12-08 00:00:00', '2026-12-01 00:00:00'),
    (4, 'C002', 1, 'C002-A', 3, 201, 'Obras na cobertura', '120.00', '120.00', '2027-01-15 00:00:00', '2026-12-01 00:00:00');

INSERT INTO TCredito (CodCredito, CodCondominio, CodPagador, CodFraccao, NCredito, Descricao, Credito, Valor, PaymentLimit, Data) VALUES
    (1, 'C001', 1, 'C001-A', 501, 'Pagamento em excesso', '10.00', '10.00', '2027-12-31 00:00:00', '2026-10-15 00:00:00');
